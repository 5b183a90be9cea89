/*
 * Runs the multiplayer lobby screen. It switches between the idle lobby, an info panel and a
 * matchmaking panel by playing Animator clips on the lobby buttons, and it records which panel is
 * open in the clickedButton string. The random-battle, play-with-friends and inbox actions first
 * check the connection and MPAuthenticationScript.signingIn. When the player is not signed in, the
 * lobby shows a sign-in alert and raises OnTriggerGameTypeSignInStateEventHandler with a tag for
 * the requested action. While the object is enabled, MPAuthenticationScript's sign-in events
 * re-run the matching action. Every frame it polls MPInvitationManager for a pending invitation.
 */
using MPProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using General;
using UnityEngine.UI;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi;
using GooglePlayGames;
using UnityEngine.EventSystems;

public class MPLobbySceneReferenceScript : MonoBehaviour {
    /// <summary>
    /// Raised with "randombattle", "playwithfriends" or "inboxsignin" when an action is blocked
    /// because the player is not signed in.
    /// </summary>
    public delegate void GameTypeSignInStateEventHandler(string message);
    public static event GameTypeSignInStateEventHandler OnTriggerGameTypeSignInStateEventHandler;

    public GameObject infoScreen;
    public GameObject matchMackingScreen;
    public GameObject InvitationScreen;
    public GameObject signInAlertScreen;
    public GameObject internetConnectionAlert;
    public GameObject internetConnectionLoadingAlert;
    /// <summary>
    /// Holds the AnimationClickHandler name of the open panel, or empty when no panel is open.
    /// MatchMakingScreenClose branches on this value, so the open methods must set it before any
    /// close can undo them.
    /// </summary>
    public string clickedButton = string.Empty;
    public GameObject infoBtn;
    public GameObject playWithFriendsBtn;
    public GameObject playWithRandomBtn;
    public GameObject inboxBtn;
    /// <summary>
    /// Index 0 is restored when the matchmaking panel closes and index 1 is shown while it is open.
    /// infoClick tells the two states apart by the sprite's name.
    /// </summary>
    public Sprite[] infoBtnSprites;
    public GameObject paytableParent;
    public GameObject coinAlertWindow;
    public GameObject multiplayerTabBtn;
    public Sprite multiplayerTabSelectSprite;
    public GameObject infoCloseBtn;
    public GameObject matchmakingCloseBtn;
    /// <summary>
    /// These values are only ever used through ToString(), as the text stored in clickedButton.
    /// </summary>
    public enum AnimationClickHandler
    {
        PlaywithRandom,
        PlayWithFriends,
        Info,
        Inbox
    }

    private bool isInternetAlertOpened = false;
    public Text betText;
    private bool processed;

    void OnEnable()
    {
        // OnEnable runs before Start, so a panel recorded in clickedButton is animated closed
        // first. When clickedButton is empty, this call does nothing.
        MatchMakingScreenClose();
        multiplayerTabBtn.GetComponent<Image>().sprite = multiplayerTabSelectSprite;
        // Each subscription here is removed in OnDisable. Without that, the static events would
        // keep calling into a disabled lobby.
        MPAuthenticationScript.OnTriggerStartRandomBattleSignInEventHandler += MPAuthenticationScript_OnTriggerStartRandomBattleSignInEventHandler;
        MPAuthenticationScript.OnTriggerPlaywithFriendsSignInEventHandler += MPAuthenticationScript_OnTriggerPlaywithFriendsSignInEventHandler;
        MPAuthenticationScript.OnTriggerInboxSignInEventHandler += MPAuthenticationScript_OnTriggerInboxSignInEventHandler;
    }

    void OnDisable()
    {
        // Hides the info panel at once, with no fade-out, and leaves clickedButton as it is.
        infoScreen.SetActive(false);
        MPAuthenticationScript.OnTriggerStartRandomBattleSignInEventHandler -= MPAuthenticationScript_OnTriggerStartRandomBattleSignInEventHandler;
        MPAuthenticationScript.OnTriggerPlaywithFriendsSignInEventHandler -= MPAuthenticationScript_OnTriggerPlaywithFriendsSignInEventHandler;
        MPAuthenticationScript.OnTriggerInboxSignInEventHandler -= MPAuthenticationScript_OnTriggerInboxSignInEventHandler;
    }

    void MPAuthenticationScript_OnTriggerInboxSignInEventHandler()
    {
        OnInboxClicked();
    }

    void MPAuthenticationScript_OnTriggerPlaywithFriendsSignInEventHandler()
    {
        OnInvite();
    }

    void MPAuthenticationScript_OnTriggerStartRandomBattleSignInEventHandler()
    {
        StartBattle();
    }

    void GooglePlayGames_Native_NativeRealtimeMultiplayerClient_OnTriggerRoomPendingStateEventHandler()
    {
        Debug.Log("Callback from room event === >");
        PlayWithFriendsClick();
    }
    // Use this for initialization
    void Start () {
        // Resets the MultiplayerManager flags so the lobby always starts out of random mode and
        // outside a multiplayer game.
        Input.multiTouchEnabled = false;
        MultiplayerManager.Instance.isRandomPlayerMode = false;
        MultiplayerManager.Instance.multiplayerGame = false;
        MultiplayerManager.Instance.oppcardArrayCreation = false;
        MatchMakingScreenClose();
        // Adds the close sound to the info and matchmaking close buttons on top of whatever else
        // those buttons do.
        infoCloseBtn.GetComponent<Button>().onClick.AddListener(() => { CloseAudio(); });
        matchmakingCloseBtn.GetComponent<Button>().onClick.AddListener(() => { CloseAudio(); });
    }
    void Update()
    {
        // Checks for invitations every frame. UpdateInvitation is cheap when no invitation is
        // pending.
        UpdateInvitation();
    }

    public void CloseAudio()
    {
        GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
    }
    public void infoClick()
    {
        // A sprite named "info" means the lobby is idle, so the panel opens. Any other sprite,
        // such as infoBtnSprites[1] set while matchmaking is open, makes the button close the
        // current panel instead.
        if (infoBtn.GetComponent<Image>().sprite.name == "info")
        {
            InfoScreenEnabled();
        }
        else
        {
            MatchMakingScreenClose(); 
        }
    }
    private void InfoScreenEnabled()
    {
        GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
        clickedButton = AnimationClickHandler.Info.ToString();
        // Hides the friends, inbox and info buttons but keeps the random button visible, only
        // non-interactable. EnableButtons and InfoScreenClose undo this.
        infoBtn.SetActive(false);
        playWithFriendsBtn.SetActive(false);
        playWithRandomBtn.GetComponent<Button>().interactable = false;
        inboxBtn.SetActive(false);
        infoScreen.SetActive(true);
        infoScreen.GetComponent<Animator>().Play("InfoScreenFadeIn");

        paytableParent.SetActive(false);
    }

    public void InfoScreenClose()
    {
        playWithRandomBtn.GetComponent<Button>().interactable = true;
        clickedButton = string.Empty;
        // Only the fade-out clip is played here. The info screen object itself stays active.
        infoScreen.GetComponent<Animator>().Play("InfoScreenFadeOut");
        // The 0.45 s delay lets the fade-out play before the buttons reappear. Invoke finds the
        // method by its name, so renaming EnableButtons would break this call without a compile
        // error.
        Invoke("EnableButtons", 0.45f);
    }

    public void MatchMakingScreenClose()
    {
        Debug.Log("MatchMakingScreenClose");
        Debug.Log("clickedButton = " + clickedButton);
        // Only the three recorded panels are handled. If clickedButton is empty or holds Inbox,
        // nothing happens.
        if(clickedButton == AnimationClickHandler.PlaywithRandom.ToString())
        {
            // Undoes PlayWithRandomClick: it turns random mode off, logs the close event through
            // MyFlurryScript, makes the random button interactable again, plays the reverse clips
            // and restores sprite 0.
            MultiplayerManager.Instance.isRandomPlayerMode = false;
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.playwithRandomClose, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
            playWithRandomBtn.GetComponent<Button>().interactable = true;
            clickedButton = string.Empty;
            paytableParent.SetActive(true);
            playWithRandomBtn.GetComponent<Animator>().Play("PlaywithRandomBtnRightMovementAnim");
            playWithFriendsBtn.GetComponent<Animator>().Play("PlaywithFriendsBtnLeftMovement");
            inboxBtn.GetComponent<Animator>().Play("InboxFadeInAnim");
            matchMackingScreen.GetComponent<Animator>().Play("MatchmakingscreenFadeOut");
            Debug.Log(" PlaywithRandom MatchmakingscreenFadeOut called");
            infoBtn.SetActive(true);
            infoBtn.GetComponent<Image>().sprite = infoBtnSprites[0];
        } else if (clickedButton == AnimationClickHandler.PlayWithFriends.ToString())
        {
            clickedButton = string.Empty;
            paytableParent.SetActive(true);
            playWithRandomBtn.GetComponent<Animator>().Play("RandomBtn_PlaywithFriendsClick_Right");
            playWithFriendsBtn.GetComponent<Animator>().Play("FriendsBtn_PlaywithFriendsClick_Right");
            inboxBtn.GetComponent<Animator>().Play("InboxFadeInAnim");
            matchMackingScreen.GetComponent<Animator>().Play("MatchmakingscreenFadeOut");
            Debug.Log(" PlayWithFriends MatchmakingscreenFadeOut called");
            infoBtn.SetActive(true);
            infoBtn.GetComponent<Image>().sprite = infoBtnSprites[0];
            // Unlike the random branch, closing the friends panel also calls
            // MultiplayerManager.LeaveGame.
            MultiplayerManager.Instance.LeaveGame();
        } else if(clickedButton ==AnimationClickHandler.Info.ToString())
        {
            // InfoScreenClose clears clickedButton itself.
            InfoScreenClose();
        }
    }


    public void PlayWithRandomClick()
    {
        Debug.Log("PlayWithRandomClick");
        // Disabling the button stops a second tap from re-running the open animation.
        // MatchMakingScreenClose turns it back on. This method only opens the panel;
        // StartRandomPlayerBattle is the call that asks MultiplayerManager to begin matchmaking.
        playWithRandomBtn.GetComponent<Button>().interactable = false;
        MultiplayerManager.Instance.isRandomPlayerMode = true;
        clickedButton = AnimationClickHandler.PlaywithRandom.ToString();
        paytableParent.SetActive(false);
        playWithRandomBtn.GetComponent<Animator>().Play("PlaywithRandomBtnLeftMovementAnim");
        playWithFriendsBtn.GetComponent<Animator>().Play("PlaywithFriendsBtnRightMovement");
        inboxBtn.GetComponent<Animator>().Play("InboxFadeOut");
        infoBtn.SetActive(false);
        matchMackingScreen.SetActive(true);
        matchMackingScreen.GetComponent<Animator>().Play("MatchmakingscreenFadeIn");
        
        // Swapping to sprite 1 changes infoClick from opening the info panel to closing this
        // panel.
        infoBtn.GetComponent<Image>().sprite = infoBtnSprites[1];
    }
    public void PlayWithFriendsClick()
    {
        // Mirrors PlayWithRandomClick but uses the friends clip names. It leaves the random button
        // interactable.
        MultiplayerManager.Instance.isRandomPlayerMode = false;
        clickedButton = AnimationClickHandler.PlayWithFriends.ToString();
        paytableParent.SetActive(false);
        playWithRandomBtn.GetComponent<Animator>().Play("RandomBtn_PlaywithFriendsClick_Left");
        playWithFriendsBtn.GetComponent<Animator>().Play("FriendsBtn_PlaywithFriendsClick_Left");
        infoBtn.SetActive(false);
        inboxBtn.GetComponent<Animator>().Play("InboxFadeOut");
        matchMackingScreen.SetActive(true);
        matchMackingScreen.GetComponent<Animator>().Play("MatchmakingscreenFadeIn");
        infoBtn.GetComponent<Image>().sprite = infoBtnSprites[1];
    }

    /// <summary>
    /// Reached through the string Invoke in InfoScreenClose. It re-shows what InfoScreenEnabled
    /// hid.
    /// </summary>
    public void EnableButtons()
    {
        playWithFriendsBtn.SetActive(true);
        inboxBtn.SetActive(true);
        paytableParent.SetActive(true);
        infoBtn.SetActive(true);
    }

    public void StartRandomPlayerBattle()
    {
        MultiplayerManager.Instance.StartMatchMaking();
    }

    public void StartBattle()
    {
        // The connection is sampled once, and the click is logged before any check, so a blocked
        // attempt is still counted.
        bool connection = GameControllerScript.HasInternetConnection();
        MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.playwithRandomClick, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
        // In the editor, the sound, the internet alert and the sign-in check are all skipped, and
        // only the coin check applies.
        if (Application.isEditor)
        {
            if (connection)
            {
                // Coin check: with 100 coins and a bet of 100, 100 >= 100 opens matchmaking, while
                // 99 shows the coin alert. A missing "TotalCoin" key reads as 0.
                if (PlayerPrefs.GetInt("TotalCoin") >= GameControllerScript.gameController.multiplayerBetAmount)
                {
                    PlayWithRandomClick();
                }
                else
                {
                    CoinAlertWindow();
                }
            }
            else
            {
                Debug.Log("No connnection");
            }
        }
        else
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            if (!connection)
            {
                internetConnectionAlert.SetActive(true);
                GameControllerScript.gameController.isInternetConnectionAlertEnabled = true;
            }
            else
            {
                Debug.Log("Internet Avilable");
                if (MPAuthenticationScript.signingIn)
                {
                    if (PlayerPrefs.GetInt("TotalCoin") >= GameControllerScript.gameController.multiplayerBetAmount)
                    {
                        PlayWithRandomClick();
                    }
                    else
                    {
                        CoinAlertWindow();
                    }
                    
                }
                else
                {
                    // After the player signs in, MPAuthenticationScript's random-battle event
                    // calls StartBattle again, so every check runs a second time.
                    SignInAlertEnabled();
                    if (OnTriggerGameTypeSignInStateEventHandler != null)
                    {
                        OnTriggerGameTypeSignInStateEventHandler("randombattle");
                    }
                    
                }
            }

        }
    }
    public void CloseInternetAlert()
    {
        internetConnectionAlert.SetActive(false);
        // Clears the controller flag that StartBattle and OnInboxClicked set when they show this
        // alert.
        GameControllerScript.gameController.isInternetConnectionAlertEnabled = false;
    }
    public void UpdateInvitation() {
        // Until the invitation manager exists, there is nothing to poll.
        if (MPInvitationManager.Instance == null) {
            return;
        }
        Invitation invitation = MPInvitationManager.Instance.Invitation;
        if (invitation != null)
        {
            if (MPInvitationManager.Instance.ShouldAutoAccept)
            {
                Debug.Log("*******************AutoAccept Success ****  ");
                // The invitation is cleared before it is accepted, so the next frame's poll does
                // not accept it a second time.
                MPInvitationManager.Instance.Clear();
                MultiplayerManager.Instance.AcceptInvitation(invitation.InvitationId, invitation.Inviter.ParticipantId);

            } else {
                Debug.Log("*******************Accept Success ****  show the incoming invitation screen");
                // The invitation is not cleared on this path, so the screen is set active again
                // every frame until something else clears it.
                InvitationScreen.SetActive(true);
            }
        }
    }

    public void OnInvite() {
        // CreateInvitationScreen runs before isInvitationSent is read, so the flag reflects this
        // attempt.
        MultiplayerManager.Instance.CreateInvitationScreen();
        if (MultiplayerManager.Instance.isInvitationSent)
            {
            PlayWithFriendsClick();
        } else if (!MPAuthenticationScript.signingIn) {
            SignInAlertEnabled();
            if (OnTriggerGameTypeSignInStateEventHandler != null)
            {
                OnTriggerGameTypeSignInStateEventHandler("playwithfriends");
            }
        } else {
            // When the player is signed in but no invitation was sent, the close acts on whatever
            // panel clickedButton records.
            MatchMakingScreenClose();
        }
    }

    public void CoinAlertWindow()
    {
        coinAlertWindow.SetActive(true); 
        // The controller flag mirrors the open window. CoinAlertWindowClose resets it and also
        // clears isPaused.
        GameControllerScript.gameController.isCoinAlertScreenEnabled = true;
    }

    public void CoinAlertWindowClose()
    {
        GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
        coinAlertWindow.SetActive(false);
        GameControllerScript.gameController.isPaused = false;
        GameControllerScript.gameController.isCoinAlertScreenEnabled = false;

    }

    public void SignInAlertEnabled()
    {
        signInAlertScreen.SetActive(true);
        // Each caller raises OnTriggerGameTypeSignInStateEventHandler itself after this, with its
        // own tag.
        GameControllerScript.gameController.isSignInAlertEnabled = true;
        Debug.Log("&&&&&&&&&&&&&&&&&&&&&&&&&&& Not signIN");
    }

    public void OnInboxClicked() {
        // Unlike StartBattle, this uses Application.internetReachability directly and has no
        // editor branch or button sound.
        if (Application.internetReachability == NetworkReachability.NotReachable) {
                internetConnectionAlert.SetActive(true);
                GameControllerScript.gameController.isInternetConnectionAlertEnabled = true;
        } else {
             if (MPAuthenticationScript.signingIn)
             {
                    MultiplayerManager.Instance.AcceptFromInbox();
                    // Swaps the info screen's first child for its second after asking
                    // MultiplayerManager to accept from the inbox.
                    infoScreen.transform.GetChild(0).gameObject.SetActive(false);
                    infoScreen.transform.GetChild(1).gameObject.SetActive(true);
             }
             else {
                  SignInAlertEnabled();
                  if(OnTriggerGameTypeSignInStateEventHandler != null)
                  {
                    OnTriggerGameTypeSignInStateEventHandler("inboxsignin");
                  }
             }
        }
    }

    public void BackFunction()
    {
        // In a multiplayer game, the match is left and the card generator is reset before
        // ModeSelectionScene loads. Otherwise the scene loads directly.
        if (GameControllerScript.gameController.multiPlayerGame)
        {
            MultiplayerManager.Instance.LeaveGame();
            MpBingoCardArrayGenerator.CallingFromRestartToCard();
            SceneManager.LoadScene("ModeSelectionScene");
        }
        else
        {
            SceneManager.LoadScene("ModeSelectionScene");
        }

    }
}
