/*
 * Sets up and runs a multiplayer match and lasts across scenes. Instance is never null: the first
 * instance keeps itself in Awake, and a first access with none makes one on a new object.
 * Against a random opponent the match is built here with no room: both cards, the balls, the
 * pattern type and the opponent's name from MpUsernameMapping; the bet is taken and
 * MultiPlayerGameScene loads. With friends (invitation, inbox, quick match) it runs the game
 * services' realtime room: when the room connects each side sends its name and card, and the
 * room's first participant also the 75 balls and the pattern type (MPProtocol); once a side has
 * all of it, MultiPlayerGameScene loads. During the match daubs and bingos go both ways and reach
 * the scene through updateListener.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using General;
using MPProtocol;

public class MultiplayerManager : MonoBehaviour, RealTimeMultiplayerListener
{
    private const uint MinOpponents = 1, MaxOpponents = 1, GameVariant = 0;
    private const float ProfileWaitSeconds = 5f;

    private static MultiplayerManager instance;

    public bool isRandomPlayerMode = false;
    public bool multiplayerGame = false;
    public bool oppcardArrayCreation = false;
    public bool isInvitationSent = false;
    public MPUpdateListener updateListener;

    private bool opponentCardReceived;
    private bool ballsReceived;

    public static MultiplayerManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject managerObject = new GameObject("MultiplayerManager");
                instance = managerObject.AddComponent<MultiplayerManager>();
                DontDestroyOnLoad(managerObject);
            }
            return instance;
        }
    }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Against a random opponent builds the match at once; otherwise starts a quick match.
    /// Does nothing while a match is being set up or played.
    /// </summary>
    public void StartMatchMaking()
    {
        if (multiplayerGame)
        {
            return;
        }
        multiplayerGame = true;
        if (isRandomPlayerMode)
        {
            CreateCard(false);
            CreateCard(true);
            CreateBalls();
            PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - GameControllerScript.gameController.multiplayerBetAmount);
            GameControllerScript.gameController.randomUserName = string.Empty;
            FindObjectOfType<MpUsernameMapping>().LoadRandomProfileData(null);
            StartCoroutine(StartGameWhenOpponentNamed());
        }
        else
        {
            PlayGamesPlatform.Instance.RealTime.CreateQuickGame(MinOpponents, MaxOpponents, GameVariant, this);
        }
    }

    /// <summary>
    /// Opens the invitation screen when signed in; isInvitationSent tells whether it did.
    /// </summary>
    public void CreateInvitationScreen()
    {
        isInvitationSent = false;
        if (!PlayGamesPlatform.Instance.IsAuthenticated())
        {
            return;
        }
        multiplayerGame = true;
        PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen(MinOpponents, MaxOpponents, GameVariant, this);
        isInvitationSent = true;
    }

    public void AcceptInvitation(string invitationId, string inviterId)
    {
        Debug.Log("Accepting the invitation of " + inviterId);
        multiplayerGame = true;
        PlayGamesPlatform.Instance.RealTime.AcceptInvitation(invitationId, this);
    }

    public void AcceptFromInbox()
    {
        MPInvitationManager.Instance.Clear();
        multiplayerGame = true;
        PlayGamesPlatform.Instance.RealTime.AcceptFromInbox(this);
    }

    public void LeaveGame()
    {
        StopAllCoroutines();
        BingoMain.BingoCardHighlighting.CallingFromRestartToNumberhighlighting();
        BingoMain.GeneratingRandomBalls.CallingFromRestartToBalls();
        multiplayerGame = false;
        isInvitationSent = false;
        updateListener = null;
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
    }

    public void SendDaubInformation(string buttonName)
    {
        Send(MessageKind.ButtonDaub, new ButtonDaubData { daubButtonId = buttonName });
    }

    /// <summary>
    /// Tells the opponent about the bingo; two seconds later this side's game ends as won, as
    /// the opponent's ends as lost.
    /// </summary>
    public void SendBingoWinUpDate(bool gettingBingo, string patternBarName)
    {
        Send(MessageKind.BingoWin, new BingoWinData { gettingBingo = gettingBingo, bingoPatternBarName = patternBarName });
        GameObject.Find("BingoCard0").GetComponent<BingoCountOnEachCard>().Invoke("GameOverWinStatus", 2f);
    }

    public void OnRoomConnected(bool success)
    {
        Debug.Log("Room connected " + success);
        // Off the menu (its multiplayer controller gone) no match can start: the room is left as a failed one.
        if (!success || GameObject.FindGameObjectWithTag("MultiplayerGameController") == null)
        {
            ShowConnectionAlert();
            return;
        }
        List<Participant> participants = PlayGamesPlatform.Instance.RealTime.GetConnectedParticipants();
        bool isFirstParticipant = participants[0].ParticipantId == PlayGamesPlatform.Instance.RealTime.GetSelf().ParticipantId;
        opponentCardReceived = false;
        ballsReceived = isFirstParticipant;

        CreateCard(false);
        Send(MessageKind.PlayerData, new PlayerData
        {
            oppUserName = PlayGamesPlatform.Instance.GetUserDisplayName(),
            oppPlayerProfile_ImageURL = string.Empty,
            cardsInOppPlayer = new List<int>(GameControllerScript.gameController.multiPlayerMyCardList)
        });
        if (isFirstParticipant)
        {
            CreateBalls();
            Send(MessageKind.BallContainer, new BallContainerData
            {
                ballContainertoOppPlayer = new List<int>(GameControllerScript.gameController.multiPlayerBallContainer),
                patternType = GameControllerScript.gameController.mutiplayerRandomType
            });
        }
    }

    public void OnParticipantLeft(Participant participant)
    {
        Debug.Log("Participant left " + participant.DisplayName);
        ShowConnectionAlert();
    }

    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        switch (MessageCoder.KindOf(data))
        {
            case MessageKind.PlayerData:
                {
                    PlayerData playerData = MessageCoder.Decode<PlayerData>(data);
                    GameControllerScript.gameController.friendUserName = playerData.oppUserName;
                    GameControllerScript.gameController.opponentPlayerCardList.Clear();
                    GameControllerScript.gameController.opponentPlayerCardList.AddRange(playerData.cardsInOppPlayer);
                    opponentCardReceived = true;
                    StartGameWhenReceived();
                    break;
                }
            case MessageKind.BallContainer:
                {
                    BallContainerData ballData = MessageCoder.Decode<BallContainerData>(data);
                    GameControllerScript.gameController.multiPlayerBallContainer.Clear();
                    GameControllerScript.gameController.multiPlayerBallContainer.AddRange(ballData.ballContainertoOppPlayer);
                    GameControllerScript.gameController.mutiplayerRandomType = ballData.patternType;
                    ballsReceived = true;
                    StartGameWhenReceived();
                    break;
                }
            case MessageKind.ButtonDaub:
                {
                    if (updateListener != null)
                    {
                        updateListener.OpponentDaub(MessageCoder.Decode<ButtonDaubData>(data).daubButtonId);
                    }
                    break;
                }
            case MessageKind.BingoWin:
                {
                    BingoWinData bingoData = MessageCoder.Decode<BingoWinData>(data);
                    if (updateListener != null && bingoData.gettingBingo)
                    {
                        updateListener.OpponentBingo(bingoData.bingoPatternBarName);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Makes one card through MpBingoCardArrayGenerator, which hands it to PlayerManager as the
    /// player's card or, with oppcardArrayCreation set, the opponent's.
    /// </summary>
    void CreateCard(bool opponentCard)
    {
        oppcardArrayCreation = opponentCard;
        MpBingoCardArrayGenerator.CallingFromRestartToCard();
        GameObject.FindGameObjectWithTag("MultiplayerGameController").GetComponent<MpBingoCardArrayGenerator>().CreateBingoCardArray();
    }

    /// <summary>
    /// The numbers 1 to 75 in shuffled order, and one of the two pattern types.
    /// </summary>
    void CreateBalls()
    {
        List<int> balls = new AssemblyCSharp.BingoBallController().ShuffleList(Enumerable.Range(1, 75).ToList());
        GameControllerScript.gameController.multiPlayerBallContainer.Clear();
        GameControllerScript.gameController.multiPlayerBallContainer.AddRange(balls);
        GameControllerScript.gameController.mutiplayerRandomType = Random.Range(0, 2) == 0 ? "Horizontal&Vertical" : "Diagonal&Corner";
    }

    /// <summary>
    /// MpUsernameMapping's request ends in MenuScene, so the scene changes once the name has come
    /// or after ProfileWaitSeconds.
    /// </summary>
    IEnumerator StartGameWhenOpponentNamed()
    {
        float waited = 0f;
        while (GameControllerScript.gameController.randomUserName == string.Empty && waited < ProfileWaitSeconds)
        {
            waited += Time.unscaledDeltaTime;
            yield return null;
        }
        StartGame();
    }

    void StartGameWhenReceived()
    {
        if (opponentCardReceived && ballsReceived)
        {
            opponentCardReceived = false;
            StartGame();
        }
    }

    void StartGame()
    {
        GameControllerScript.mp_NoOfTimesPlayedInSession++;
        MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.multiPlayerGamePlay, 4,
            GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
            GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
            GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
            GlobalVariables.variableReference.mp_noOfTimePlayedInSession, GameControllerScript.mp_NoOfTimesPlayedInSession.ToString(),
            null, null, null, null, null, null, null, null);
        SceneManager.LoadScene("MultiPlayerGameScene");
    }

    /// <summary>
    /// The opponent is gone or the room failed: the connection alert, whose
    /// MpInternetConnectionManager ends the match or closes matchmaking in the lobby. A room that
    /// ends in the lobby is left, so that another can start.
    /// </summary>
    void ShowConnectionAlert()
    {
        if (updateListener != null)
        {
            updateListener.OpponentLeft();
            return;
        }
        LeaveGame();
        GameObject lobby = GameObject.Find("MultiplayerReferenceObject");
        if (lobby != null)
        {
            lobby.GetComponent<MPLobbySceneReferenceScript>().internetConnectionLoadingAlert.SetActive(true);
        }
    }

    void Send(MessageKind kind, object data)
    {
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, MessageCoder.Encode(kind, data));
    }
}
