/*
 * Calls the static restart hooks of Cards, BingoCardHighlighting and GeneratingRandomBalls, since
 * static state survives a scene load, then reloads the active scene by build index.
 */
using UnityEngine;

namespace BingoMain
{
    public class Restart : MonoBehaviour
    {
        public void RestartTheGame()
        {
            Cards.CallingFromRestartToCard();
            BingoCardHighlighting.CallingFromRestartToNumberhighlighting();
            GeneratingRandomBalls.CallingFromRestartToBalls();
            UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
        }
    }

}
