/// MainMenuScript script is associated with MenuScene game object.
/// It is mainly a script to handle the card selection scene.
/// Attached To : MainMenu canvas object
/// public var selectGlow : reference is used for the selection effect of menu cards.
using UnityEngine;
using UnityEngine.UI;
using General;
using System;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace MenuScene
{
    /// <summary>
    /// Drives the card-count selection menu. It keeps the saved coin total under the PlayerPrefs
    /// key "TotalCoin" and copies the chosen card count and bet into the shared
    /// GameControllerScript.gameController. It also opens the coin alert, reward, like-us, daily
    /// bonus and settings popups, setting the controller's matching flags so other scripts can tell
    /// which popup is open.
    /// </summary>
    public class MainMenuScript : MonoBehaviour
    {
        public GameObject playBtn, backBtn, settingBtn, settingScreen;
        /// <summary>
        /// Slot i stands for a choice of i + 1 cards: SelectCard and PreviousCardSelection turn an
        /// index into a count by adding one, so index 2 means three cards.
        /// </summary>
        public Image[] cardArray = new Image[6];
        public GameObject selectGlow, plus, AlertWindow, alertMsgText;
        public Canvas canvas;
        public Text[] paytableArray;
        public Text totalCoinText;
        private int totalCoin, betAmount;
        /// <summary>
        /// Start and end values of the 500-coin count-up tween that CoinEffectAnimation runs.
        /// </summary>
        private int oldCoin, rewardCoin;
        /// <summary>
        /// True while the coin count-up is running. PlayGame neither deducts a bet nor loads the
        /// game scene while it is set, because the tween keeps writing "TotalCoin" on every update.
        /// </summary>
        bool isCoinEffectPlay;
        /// <summary>
        /// Used only as the default when no "TotalCoin" key exists yet. Start replaces it with the
        /// saved value and does not update it afterwards.
        /// </summary>
        private int TotalCoins = 20000;
        public GameObject rewardWindow, FacebookLikeUs, rewardVideoTransparentBg, rewardVideoLoadingBoard, rewardVideoFailedBoard, showNoInternetAlert;
        private GoogleMobileAdsDemoScript adReference;
        // Multiplayer variables references

        [Header("Multiplayer References")]
        public GameObject offlineBtn;
        public GameObject multiplayerBtn;
        public Sprite[] gameModeSelectionSprite;
        public GameObject offlineModeParent;
        public GameObject MultiplayerModeParent;
        public GameObject signInAlertScreen;
        public GameObject LobbySceneReference;

        public delegate void ModeSelectionEventHandler(string message);

        public static event ModeSelectionEventHandler OnTriggerModeSelectionEventHandler;

        public ParticleSystem coinEffect;

        public DailyBonusScript refForDainyBonus;
        public GameObject dailyBonusWindow;

        /// <summary>
        /// Stays at MinValue when nothing is stored, so the elapsed time since it is always at
        /// least a day.
        /// </summary>
        private DateTime nextDateToShowFBWindow = DateTime.MinValue;

        /// <summary>
        /// PlayerPrefs key for the last time the like-us window was shown.
        /// </summary>
        string NEXTDATETOSHOWFBWINDOW = "nextDateToShowFBWindow";

        /// <summary>
        /// Set by PlayRewardVideo to mark that the free-coins video was requested from this menu.
        /// </summary>
        public bool isPlayRewardVideoClicked;

        // card selection, calling initial card selection and play button is disable
        private int noOfCards = -1;

        /// <summary>
        /// This is an initialization function. We initialize all the values 
        /// and variable  of the game on this method.
        /// </summary>
        private void Awake()
        {
            // Only one touch is reported at a time, so two fingers cannot tap two cards or buttons
            // in the same frame.
            Input.multiTouchEnabled = false;

            // Card slot 3 (four cards) ignores taps until EnableCard4RaycastTarget runs 0.3 s
            // after Start, so a touch carried over from the previous scene cannot select it.
            cardArray[3].raycastTarget = false;
            playBtn.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        void Start()
        {
            // The mode is restored from the controller's multiPlayerGame flag, so returning to
            // this scene keeps the last chosen mode tab.
            if (GameControllerScript.gameController.multiPlayerGame)
            {
                MultiplayerModeGame();
                GameControllerScript.gameController.isInterstialAdShown = false;
            }
            else
            {
                OfflineModeGame();
            }
            isCoinEffectPlay = false;
            // GameObject.Find returns null when no active object is named "Ads", and GetComponent
            // on that null would throw here.
            adReference = GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>();
            // Invoke looks the method up by its name string, so renaming EnableCard4RaycastTarget
            // silently stops card 4 from ever taking taps.
            Invoke("EnableCard4RaycastTarget", 0.3f);
            // Reads the saved total, falling back to 20000 on first run. Writing it back creates
            // the key, so later GetInt("TotalCoin") calls without a default read the real value
            // instead of 0.
            TotalCoins = PlayerPrefs.GetInt("TotalCoin", TotalCoins);
            // "#,##0" adds group separators, so 20000 is shown as 20,000 in an English culture.
            totalCoinText.text = TotalCoins.ToString("#,##0");
            PlayerPrefs.SetInt("TotalCoin", TotalCoins);

            // A stored count above one re-highlights the slot it came from; for example,
            // CardsPlayed 3 selects index 2. A count of 0 or 1 falls back to the single-card
            // default.
            if (GameControllerScript.gameController.CardsPlayed > 1)
            {
                PreviousCardSelection(GameControllerScript.gameController.CardsPlayed - 1);
            }
            else
            {
                InitialCardSelection();
            }

            // Only one startup popup is chosen per visit. Under 100 coins the reward window wins,
            // before the like-us and daily bonus checks.
            if (TotalCoins < 100)
            {
                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.cardSelection_ReachedMinimum,
               3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID,
               GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
               null, null);

                RewardWindowEnableFunction();
            }
            else if (PlayerPrefs.GetInt("noofTimesPlayed") % 5 == 0 && PlayerPrefs.GetInt("noofTimesPlayed") >= 5)
            {// Shows the FB window.

                // Reached when the saved play count is a multiple of five and at least five (5,
                // 10, 15…). If a day has not passed yet, neither the like-us window nor the daily
                // bonus is shown on this visit.
                var storeDate = PlayerPrefs.GetString(NEXTDATETOSHOWFBWINDOW);
                if (!string.IsNullOrEmpty(storeDate))
                {
                    nextDateToShowFBWindow = Convert.ToDateTime(PlayerPrefs.GetString(NEXTDATETOSHOWFBWINDOW));
                }


                // Days counts whole days only. If the window was shown 23 hours ago, days is 0 and
                // it stays hidden.
                TimeSpan diffResult = DateTime.Now.Subtract(nextDateToShowFBWindow);
                int days = diffResult.Days;
                if (days >= 1 || string.IsNullOrEmpty(storeDate))
                {
                    FacebookLikeUs.SetActive(true);
                    GameControllerScript.gameController.isPaused = true;
                    GameControllerScript.gameController.isFBLikeUsWindowEnabled = true;
                    // Stores the current time as the last showing, so it is parsed back above with
                    // Convert.ToDateTime under the same culture. The next showing needs at least
                    // one full day after this.
                    PlayerPrefs.SetString(NEXTDATETOSHOWFBWINDOW, DateTime.Now.ToString());
                    // Flushes the new date to storage right away instead of waiting for the
                    // application to quit.
                    PlayerPrefs.Save();
                }
            }
            else
            {
                //Daily Bonus PopUp
                DailyBonusPopUp();
            }

            //Here we should assign the click event for the modeSelection Button


            offlineBtn.GetComponent<Button>().onClick.AddListener(() =>
            {
                // These listeners only play a sound and log an analytics event. Switching the mode
                // is left to OfflineModeGame and MultiplayerModeGame.
                OfflineModeClick();
            });


            multiplayerBtn.GetComponent<Button>().onClick.AddListener(() =>
            {
                MultiplayerModeClick();
            });
        }

        void MultiplayerModeClick()
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.multiplayerModeSelection, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
            GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), null, null);

        }




        void OfflineModeClick()
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.offlineModeSelection, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
            GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), null, null);

        }
        /// <summary>
        /// if user has signed into google play, he can only access muliplayer mode
        /// if user is not signed in we need to shows popup that user need to sign in
        /// or by listenting to google authenticated event, support for both offline and online
        /// player
        /// </summary>
        void OnEnable()
        {
            // Subscribes to a static event, so a completed sign-in flips the menu to multiplayer
            // while this object is enabled.
            MPAuthenticationScript.OnTriggerModeSelectionSignInEventHandler += MPAuthenticationScript_OnTriggerModeSelectionSignInEventHandler;
        }


        void MPAuthenticationScript_OnTriggerModeSelectionSignInEventHandler()
        {
            MultiplayerModeGame();
        }


        /// <summary>
        /// Toggles mode selection offline and multiplayer mode
        /// </summary>




        public void OfflineModeGame()
        {
            // The selected mode's button is made non-interactable so it cannot be chosen again.
            // Sprites 1 and 2 are the offline-selected look; MultiplayerModeGame uses 0 and 3.
            offlineBtn.GetComponent<Button>().interactable = false;
            multiplayerBtn.GetComponent<Button>().interactable = true;
            GameControllerScript.gameController.multiPlayerGame = false;
            offlineBtn.GetComponent<Image>().sprite = gameModeSelectionSprite[1];
            multiplayerBtn.GetComponent<Image>().sprite = gameModeSelectionSprite[2];
            offlineModeParent.SetActive(true);
            MultiplayerModeParent.SetActive(false);

        }


        public void MultiplayerModeGame()
        {
            multiplayerBtn.GetComponent<Button>().interactable = false;
            offlineBtn.GetComponent<Button>().interactable = true;
            // Unlike OfflineModeGame, entering multiplayer also clears the controller's pause
            // flag.
            GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.multiPlayerGame = true;
            offlineBtn.GetComponent<Image>().sprite = gameModeSelectionSprite[0];
            multiplayerBtn.GetComponent<Image>().sprite = gameModeSelectionSprite[3];
            offlineModeParent.SetActive(false);
            MultiplayerModeParent.SetActive(true);
        }

        public void CloseSignInAlertScreen()
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
            // GameObject.Find only finds active objects, so this needs "AlertmsgText" to be active
            // at this moment. Its text is reset to the sign-in message before the screen is
            // hidden.
            GameObject alertMsg = GameObject.Find("AlertmsgText");
            alertMsg.GetComponent<Text>().text = "Authentication is required. You need to sign in to your Google Account.";
            signInAlertScreen.SetActive(false);
            GameControllerScript.gameController.isSignInAlertEnabled = false;
        }

        /// <summary>
        /// Closes the like-us popup and clears the pause and window flags that Start set when it
        /// opened it.
        /// </summary>
        public void DisableLikeUsOnFacebook()
        {

            FacebookLikeUs.SetActive(false);
            GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.isFBLikeUsWindowEnabled = false;
        }

        public void LikeUsONFacebook()
        {
            // Opens the page in the browser and then closes the popup the same way
            // DisableLikeUsOnFacebook does.
            Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
            FacebookLikeUs.SetActive(false);
            GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.isFBLikeUsWindowEnabled = false;
        }

        /// <summary>
        /// Needs noOfCards of at least zero, which any card selection sets to one or more. Worked
        /// case: betPerCard 100 with three cards gives a bet of 300; with 250 saved coins the alert
        /// reads "…play 3 bingo cards."
        /// </summary>
        public void PlayGame()
        {
            if (noOfCards >= 0)
            {
                // The session counter and the analytics events below are sent before the coin
                // check, so they are recorded even when the alert is shown instead of starting the
                // game.
                GameControllerScript.noOfTimesPlayedInSession++;
                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.cardSelection_Play, 6, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), GlobalVariables.variableReference.betPerCard, GameControllerScript.gameController.betPerCard.ToString(),
                GlobalVariables.variableReference.cardPlayed, GameControllerScript.gameController.CardsPlayed.ToString(), GlobalVariables.variableReference.noOfTimePlayedInSession, GameControllerScript.noOfTimesPlayedInSession.ToString(), null, null,
                null, null);

                MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.cardSelectionScene, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                 GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue));

                MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlayScene, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue));

                GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Play);
                GameControllerScript.gameController.CardsPlayed = noOfCards;
                // The bet is computed from CardsPlayed set just above, so it always matches the
                // card currently highlighted.
                betAmount = BetAmountCalculation();

                // The check uses the saved PlayerPrefs total, not the TotalCoins field read in
                // Start, so coins added by the reward tween or the daily bonus are counted.
                if (PlayerPrefs.GetInt("TotalCoin") >= betAmount)
                {
                    // While the coin tween runs, Play does nothing: no deduction, no alert and no
                    // scene load.
                    if (!isCoinEffectPlay)
                    {
                        // The bet is deducted and saved before the game scene loads, so that scene
                        // starts from the remaining total.
                        PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - betAmount);
                        SceneManager.LoadScene("BingoGame");
                    }
                }
                else
                {
                    GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
                    AlertWindow.SetActive(true);
                    GameControllerScript.gameController.isPaused = true;
                    GameControllerScript.gameController.isCoinAlertScreenEnabled = true;
                    // Picks the singular wording for one card and the plural for any other count.
                    if (noOfCards == 1)
                    {
                        alertMsgText.GetComponent<Text>().text = " You do not have enough coins to play " + GameControllerScript.gameController.CardsPlayed + " bingo card.";
                    }
                    else {
                        alertMsgText.GetComponent<Text>().text = " You do not have enough coins to play " + GameControllerScript.gameController.CardsPlayed + " bingo cards.";
                    }
                }
            }
            else {
                // Reached only while noOfCards is still at its initial -1; the Play button is then
                // disabled.
                playBtn.GetComponent<UnityEngine.UI.Button>().interactable = false;
            }


        }

        /// <summary>
        /// Once App Opens, then  Enabling first card and select Card
        /// </summary>
        /// 

        void EnableCard4RaycastTarget()
        {
            Debug.Log("card 4 enabled");
            // Ends the short tap lock that Awake put on card slot 3.
            cardArray[3].raycastTarget = true;

        }
        /// <summary>
        /// Default selection of one card: animates slot 0, moves the glow there, and stores
        /// betPerCard × 1 as the controller's bet.
        /// </summary>
        void InitialCardSelection()
        {
            GameControllerScript.gameController.count = 0;
            noOfCards = 1;
            GameControllerScript.gameController.CardsPlayed = noOfCards;
            playBtn.GetComponent<Animator>().Play("PlayBtnPopanim");
            cardArray[0].GetComponent<Animator>().enabled = true;
            cardArray[0].GetComponent<Animator>().Play("MenuCardAnim");

            selectGlow.SetActive(true);
            selectGlow.transform.position = cardArray[0].transform.position;
            GameControllerScript.gameController.betAmount = BetAmountCalculation();
        }
        /// <summary>
        /// index is zero-based, so noOfCards becomes index + 1, and CardsPlayed is written back
        /// with the same value it was derived from.
        /// </summary>
        public void PreviousCardSelection(int index)
        {
            GameControllerScript.gameController.count = 0;
            noOfCards = index + 1;
            GameControllerScript.gameController.CardsPlayed = noOfCards;
            cardArray[index].GetComponent<Animator>().enabled = true;
            cardArray[index].GetComponent<Animator>().Play("MenuCardAnim");

            selectGlow.SetActive(true);
            selectGlow.transform.position = cardArray[index].transform.position;
            GameControllerScript.gameController.betAmount = BetAmountReCalculation();
        }

        public void BackToTitleScreen()
        {
            Debug.Log("home in card selction scene");
            // Ends the card-selection analytics session and starts the home one before returning
            // to the title scene.
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.cardSelection_Home, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
            GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), null, null);

            MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.cardSelectionScene, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                 GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue));

            MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.homeScene, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue));

            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            SceneManager.LoadScene("TitleScene");
        }
        public void SettingScreen()
        {

            // The analytics event is sent only from the menu scene. In the game scene the method
            // only opens the settings.
            if (SceneManager.GetActiveScene().name == "MenuScene")
            {
                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.cardSelection_Settings, 3, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
                GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), null, null);
            }
            else if (SceneManager.GetActiveScene().name == "BingoGame")
            {
            }


            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

            GameControllerScript.gameController.isSettingsEnabled = true;
            // With the canvas raycaster disabled, no UI element on this canvas takes clicks while
            // the settings screen is up.
            canvas.GetComponent<GraphicRaycaster>().enabled = false;
            settingScreen.SetActive(true);
        }
        /// <summary>
        /// Moves the selection to slot index. The controller's betAmount is not updated here;
        /// PlayGame recomputes the bet from CardsPlayed, so betValue only feeds the log line.
        /// </summary>
        public void SelectCard(int index)
        {
            noOfCards = index + 1;
            GameControllerScript.gameController.CardsPlayed = noOfCards;
            int betValue = BetAmountCalculation();
            playBtn.GetComponent<Animator>().Play("PlayBtnPopanim");
            Debug.Log("betValue " + betValue + "noOfCards " + noOfCards);
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectCard);
            cardArray[index].GetComponent<Animator>().enabled = true;
            cardArray[index].GetComponent<Animator>().Play("MenuCardAnim");

            selectGlow.SetActive(true);
            selectGlow.transform.position = cardArray[index].transform.position;
        }

        public void AlertWindowClose()
        {
            // Clears the pause and coin-alert flags that PlayGame set when it opened the alert.
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
            AlertWindow.SetActive(false);
            GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.isCoinAlertScreenEnabled = false;
        }
        public int BetAmountCalculation()
        {
            // Bet = betPerCard × CardsPlayed; for example, 50 × 4 = 200.
            return GameControllerScript.gameController.betPerCard * GameControllerScript.gameController.CardsPlayed;
        }
        public int BetAmountReCalculation()
        {
            return GameControllerScript.gameController.betPerCard * GameControllerScript.gameController.CardsPlayed;
        }
        public void CoinEffectAnimation()
        {
            // Raising the flag first blocks PlayGame from deducting coins while the total is being
            // counted up.
            isCoinEffectPlay = true;
            coinEffect.Play();
            oldCoin = PlayerPrefs.GetInt("TotalCoin");
            // The reward is a fixed 500 on top of the saved total; for example, 80 counts up to
            // 580.
            rewardCoin = oldCoin + 500;
            // iTween passes the in-between values to ScoreIncrementUpdate by method name over 2 s
            // at a linear rate, then calls OnCompleteCoinAnimation. Both are found by string, so
            // renaming either breaks the tween.
            iTween.ValueTo(gameObject,
                            iTween.Hash("from", oldCoin,
                            "to", rewardCoin,
                            "time", 2.0f,
                            "onupdatetarget", this.gameObject,
                            "onupdate", "ScoreIncrementUpdate",
                            "easetype", iTween.EaseType.linear,
                            "oncomplete", "OnCompleteCoinAnimation"));
        }
        void OnCompleteCoinAnimation()
        {
            isCoinEffectPlay = false;
            Debug.Log("OnCompleteCoinAnimation Calling" + isCoinEffectPlay);
        }
        /// <summary>
        /// The parameter hides the rewardCoin field. Each update both shows and saves the current
        /// in-between value, so the final save holds oldCoin + 500.
        /// </summary>
        void ScoreIncrementUpdate(int rewardCoin)
        {
            totalCoinText.text = rewardCoin.ToString("#,##0");
            PlayerPrefs.SetInt("TotalCoin", rewardCoin);
        }

        /// <summary>
        /// Sets both flags that RewardWindowClose clears, so the two calls must come in pairs.
        /// </summary>
        public void RewardWindowEnableFunction()
        {
            GameControllerScript.gameController.isRewardScreenEnabled = true;
            GameControllerScript.gameController.isPaused = true;
            rewardWindow.SetActive(true);

        }
        public void RewardWindowClose()
        {
            rewardWindow.SetActive(false);
            GameControllerScript.gameController.isRewardScreenEnabled = false;
            GameControllerScript.gameController.isPaused = false;
        }




        /// <summary>
        /// Shows the dimmed background with the loading board and hides the failed board, in case
        /// it is still up from an earlier try.
        /// </summary>
        public void RewardVideoLoadingAlertWindowStart()
        {
            GameControllerScript.gameController.isRewardLoadingScreenEnabled = true;

            rewardVideoTransparentBg.SetActive(true);
            //show loading panel

            rewardVideoFailedBoard.SetActive(false);
            rewardVideoLoadingBoard.SetActive(true);
        }

        /// <summary>
        /// Unlike RewardVideoLoadingAlertWindowClose, cancelling also hides the no-internet alert.
        /// </summary>
        public void RewardVideoCancel()
        {
            GameControllerScript.gameController.isRewardLoadingScreenEnabled = false;
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
            if (rewardVideoTransparentBg.activeSelf == true)
            {
                rewardVideoTransparentBg.SetActive(false);
            }

            rewardVideoFailedBoard.SetActive(false);
            rewardVideoLoadingBoard.SetActive(false);
            showNoInternetAlert.SetActive(false);
        }

        public void RewardVideoLoadingAlertWindowClose()
        {
            GameControllerScript.gameController.isRewardLoadingScreenEnabled = false;
            rewardVideoFailedBoard.SetActive(false);
            rewardVideoLoadingBoard.SetActive(false);
            rewardVideoTransparentBg.SetActive(false);
           

        }
        /// <summary>
        /// Swaps the loading board for the failed board and makes sure the dimmed background is
        /// showing behind it.
        /// </summary>
        public void RewardVideoNotFoundAlertWindowStart()
        {
            Debug.Log(" Failed Alert OPEN");
            GameControllerScript.gameController.isRewardLoadingScreenEnabled = true;
            rewardVideoLoadingBoard.SetActive(false);

            rewardVideoFailedBoard.SetActive(true);
            if (rewardVideoTransparentBg.activeSelf == false)
            {
                rewardVideoTransparentBg.SetActive(true);
            }

        }
        public void PlayRewardVideo()
        {
            // Logs the current saved total with the free-coins event before any request is made.
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.freeCoinsButton, 4, GlobalVariables.variableReference.sessionID, (GlobalVariables.variableReference.sessionIDValue),
            GlobalVariables.variableReference.userID, (GlobalVariables.variableReference.userIDValue), GlobalVariables.variableReference.sessionCount, (GlobalVariables.variableReference.sessionCountValue), GlobalVariables.variableReference.finalScore,
            Convert.ToString(PlayerPrefs.GetInt("TotalCoin")), null, null, null, null, null, null, null, null);

            isPlayRewardVideoClicked = true;
            // The loading panel opens first, so the no-internet alert, or whatever the ad request
            // leads to, appears on top of it.
            RewardVideoLoadingAlertWindowStart();
            // Reachability only reports whether a network route exists, not whether a request will
            // succeed.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                Debug.Log("***********Internet is there**************");
                if (GameObject.Find("Ads") != null)
                {
                    GameObject gObj = GameObject.Find("Ads");
                    gObj.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
                }
            }
            else
            {
                Debug.Log("******** No internet *********");
                showNoInternetAlert.SetActive(true);
            }
            Debug.Log("total coins =" + TotalCoins);
            // TotalCoins still holds the value read in Start. If it was under 100, the reward
            // window opened at startup is closed here.
            if (TotalCoins < 100)
            {
                RewardWindowClose();
            }
        }

        //Daily Bonus Scripts

        public void DailyBonusPopUp()
        {
            // Trace: on first run the current time is stored with DailyOnce = 1, so the window
            // opens and DailyOnce drops to 0. Later the same day nothing opens. On a later
            // calendar day the second check resets DailyOnce, deletes the date and calls itself
            // once; that call stores today, opens the window, and recurses no further because the
            // stored date is now today.
            DateTime myDate;
            if (PlayerPrefs.HasKey("DailyOncePopUp"))
            {
                myDate = Convert.ToDateTime(PlayerPrefs.GetString("DailyOncePopUp"));

            }
            else
            {
                myDate = DateTime.Now;
                PlayerPrefs.SetInt("DailyOnce", 1);
                PlayerPrefs.SetString("DailyOncePopUp", myDate.ToString());
            }
            if (DateTime.Now >= myDate && PlayerPrefs.GetInt("DailyOnce") == 1)
            {
                PlayerPrefs.SetInt("DailyOnce", 0);
                EnableDailyBonusWindow();
            }
            if (DateTime.Now.Date > myDate.Date)
            {
                PlayerPrefs.SetInt("DailyOnce", 1);
                PlayerPrefs.DeleteKey("DailyOncePopUp");
                DailyBonusPopUp();
            }
        }

        public void EnableDailyBonusWindow()
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            // The bonus animations are reset and the script is flagged to run its start-up steps
            // before its window becomes active.
            refForDainyBonus.DisablingAllCoinDispensingAnimations();
            refForDainyBonus.executeTheInitialFunctions = true;
            dailyBonusWindow.SetActive(true);
            GameControllerScript.gameController.isDailyBonusScreenEnabled = true;
        }
        public void CloseDailyBonusWindow()
        {
            // The presence of the "is5PlusDay" key, whatever its value, marks the fifth-day reward
            // as already claimed today.
            if (PlayerPrefs.HasKey("is5PlusDay"))
            {
                DailyBonusScript.isDay5ClaimedToday = true;
            }
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
            dailyBonusWindow.SetActive(false);
            GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.isDailyBonusScreenEnabled = false;
        }
        public void AddDailyBonusToFinalCoins(int sum)
        {
            // Adds to the saved total and refreshes the label; the TotalCoins field read in Start
            // is left unchanged.
            int TotalCoin = PlayerPrefs.GetInt("TotalCoin");
            TotalCoin = TotalCoin + sum;
            PlayerPrefs.SetInt("TotalCoin", TotalCoin);
            totalCoinText.text = TotalCoin.ToString("#,##0");
        }


    }

}
