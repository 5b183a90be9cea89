/*
 * Sits on GamePlay in MultiPlayerGameScene. It shows the opponent's name, passes what the opponent
 * does in a match over the realtime room (MultiplayerManager's updateListener) to the cards, and
 * ends the match with the game-over window.
 */
using UnityEngine;
using UnityEngine.UI;
using General;
using MPProtocol;

public class MPSceneReferenceScript : MonoBehaviour, MPUpdateListener
{
    /// <summary>
    /// RoomDisconnected reaches the default case of GameOverWindow, which only sets its text.
    /// </summary>
    public enum MultiplayerWinningScenario
    {
        GameWon,
        YouLost,
        RoomDisconnected
    }

    public GameObject gameOverWindow;
    public Text gameOverText;
    public Text opponentNameText;
    /// <summary>
    /// Shown by OpponentLeft, but only while no game-over window is up.
    /// </summary>
    public GameObject internetConnectionLoadingAlert;

    void Start()
    {
        // The flag lives on the GameControllerScript that outlasts scenes, so it is reset here;
        // otherwise a window from the last match would block this match's result.
        GameControllerScript.gameController.isMpGameOverWindowEnabled = false;
        // Until this runs, and again after LeaveGame sets the listener to null, MultiplayerManager
        // drops opponent daubs and bingos.
        MultiplayerManager.Instance.updateListener = this;
        // The random opponent's name comes from MpUsernameMapping and is empty if it did not
        // arrive within the five-second wait; a friend's name comes from the opponent's PlayerData
        // message.
        if (MultiplayerManager.Instance.isRandomPlayerMode)
        {
            opponentNameText.text = GameControllerScript.gameController.randomUserName;
        }
        else
        {
            opponentNameText.text = GameControllerScript.gameController.friendUserName;
        }
    }

    public void OpponentDaub(string buttonName)
    {
        // Looks the object up by name on every daub, so the scene needs exactly that name.
        GameObject.Find("BingoCardHighlighting").GetComponent<BingoMain.BingoCardHighlighting>().OppPlayerDaub(buttonName);
    }

    public void OpponentBingo(string patternBarName)
    {
        // The path must match the opponent card's place in the hierarchy; patternBarName is passed
        // through as the opponent sent it.
        GameObject.Find("OppCardParent/OpponentCardBingoCard").GetComponent<BingoCountOnEachCard>().ShowingBingoCelebrationToOpponentPlayer(1, patternBarName);
    }

    public void OpponentLeft()
    {
        // Once the result is showing, a leaving opponent changes nothing, so the result window
        // stays on top.
        if (!GameControllerScript.gameController.isMpGameOverWindowEnabled)
        {
            internetConnectionLoadingAlert.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the result once per match and pauses the game behind it. A won match pays twice the
    /// multiplayer bet (the first line of its pay table) when the bet was taken, that is against a
    /// random opponent. Won and lost matches are counted and reported; a disconnected one is not.
    /// </summary>
    public void GameOverWindow(MultiplayerWinningScenario scenario)
    {
        // The flag makes the first call of a match win: after, for example, GameWon, a later
        // YouLost or RoomDisconnected call returns here.
        if (GameControllerScript.gameController.isMpGameOverWindowEnabled)
        {
            return;
        }
        GameControllerScript.gameController.isMpGameOverWindowEnabled = true;
        GameControllerScript.gameController.isPaused = true;
        gameOverWindow.SetActive(true);

        // Both strings are read once and shared by the result event and the lifetime event.
        string betAmount = GameControllerScript.gameController.multiplayerBetAmount.ToString();
        string playedInSession = GameControllerScript.mp_NoOfTimesPlayedInSession.ToString();
        switch (scenario)
        {
            case MultiplayerWinningScenario.GameWon:
                {
                    gameOverText.text = "YOU WON";
                    // Stays 0 with friends, where no bet was taken; with a bet of 100, 200 is
                    // added, after StartMatchMaking had taken 100, so the net gain is 100.
                    int winCoins = 0;
                    if (MultiplayerManager.Instance.isRandomPlayerMode)
                    {
                        winCoins = GameControllerScript.gameController.multiplayerBetAmount * 2;
                    }
                    // PlayerPrefs.GetInt returns 0 for a missing key, so the first win starts
                    // every count from zero.
                    PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") + winCoins);
                    PlayerPrefs.SetInt("MpGameWonCount", PlayerPrefs.GetInt("MpGameWonCount") + 1);
                    // The count argument equals the name/value pairs that follow: seven here, six
                    // in the lost case padded by one null pair, and six in the lifetime event
                    // padded by two.
                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.multiplayer_Win, 7,
                        GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
                        GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
                        GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
                        GlobalVariables.variableReference.betPerCard, betAmount,
                        GlobalVariables.variableReference.totalWin, winCoins.ToString(),
                        GlobalVariables.variableReference.finalScore, PlayerPrefs.GetInt("TotalCoin").ToString(),
                        GlobalVariables.variableReference.mp_noOfTimePlayedInSession, playedInSession);
                    break;
                }
            case MultiplayerWinningScenario.YouLost:
                {
                    gameOverText.text = "YOU LOST";
                    // No coins change on a loss, because the bet was already subtracted when the
                    // match started.
                    PlayerPrefs.SetInt("MpGameLoseCount", PlayerPrefs.GetInt("MpGameLoseCount") + 1);
                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.multiplayer_Lose, 6,
                        GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
                        GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
                        GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
                        GlobalVariables.variableReference.betPerCard, betAmount,
                        GlobalVariables.variableReference.finalScore, PlayerPrefs.GetInt("TotalCoin").ToString(),
                        GlobalVariables.variableReference.mp_noOfTimePlayedInSession, playedInSession,
                        null, null);
                    break;
                }
            default:
                {
                    gameOverText.text = "CONNECTION LOST";
                    // Returns instead of breaking, so a lost connection skips the lifetime event
                    // and leaves both counts as they were.
                    return;
                }
        }

        // Sent after the count above was raised, so the totals include this match.
        MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.multiplayer_UserLifeTimeDetails, 6,
            GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
            GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
            GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
            GlobalVariables.variableReference.mp_GameWonCount, PlayerPrefs.GetInt("MpGameWonCount").ToString(),
            GlobalVariables.variableReference.mp_GameLoseCount, PlayerPrefs.GetInt("MpGameLoseCount").ToString(),
            GlobalVariables.variableReference.mp_noOfTimePlayedInSession, playedInSession,
            null, null, null, null);
    }
}
