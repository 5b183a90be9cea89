/*
 * Menu button handlers that forward to the multiplayer manager. Quick match starts matchmaking.
 * Sign-out first leaves any current game and then signs out of Google Play Games; each of these
 * two steps runs only when its instance is not null.
 */
using UnityEngine;




public class MultiplayerMainMenu : MonoBehaviour
{






    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {
        if (MultiplayerManager.Instance == null)
        {
            return;
        }


    }

    public void OnQuickMatch()
    {
        MultiplayerManager.Instance.StartMatchMaking();
    }



    public void OnSignoutClicked()
    {
        if (MultiplayerManager.Instance != null)
        {
            MultiplayerManager.Instance.LeaveGame();
        }

        if (GooglePlayGames.PlayGamesPlatform.Instance != null)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
        }
        else
        {

        }
    }








}
