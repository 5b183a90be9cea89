/*
 * Scores a finished bingo round and drives the game screen's paging and buttons. BingoWinScript
 * runs once as the win screen starts: it updates play counters in PlayerPrefs, schedules a
 * rating-prompt check, may request an interstitial ad, then maps each BingoCard{i} object's bingo
 * count to coins, adds the total to the stored TotalCoin and reports a win or loss to analytics.
 * DragScript turns horizontal drags on the card scroll view into page jumps of 480 units and keeps
 * page dots in step. GamePlaySceneReferenceScript handles exit, pause, settings and home buttons
 * through shared flags on GameControllerScript.gameController.
 */
using UnityEngine;
using System;
using GameScene;
using UnityEngine.UI;
using General;
using UnityEngine.SceneManagement;

namespace GameScene
{
	/// <summary>
	/// Calculates the coins won on the bingo cards at the end of a round.
	/// </summary>
	public class BingoWinScript : MonoBehaviour {

		public Text CardsPlayed;

		public Text betPerCard;

		public Text winningData;

		/// <summary>
		/// Payout of the card handled last; reset to 0 in Start and at the top of each
		/// BingoWinFunction call.
		/// </summary>
		public int coinWinsPerEachCard;

		/// <summary>
		/// Running coin total for the round. Being static, it is shared by all instances and
		/// survives scene loads, so Start must zero it before BingoWin adds to it.
		/// </summary>
		public static int finalWinCoins;


		public Canvas canvas;

		public ParticleSystem winningParticleSystem;


		private BingoMain.GamePlay gameplay;

		private GameObject ad;

		/// <summary>
		/// Working copy of the NoOfWins PlayerPrefs value, re-read on every BingoWinFunction call.
		/// </summary>
		private int noofWinsCount;

		/// <summary>
		/// Stored play count after this round's increment; the rating check compares the saved
		/// value to 2.
		/// </summary>
		private int noOfTimesPlayed;

		private MNUseExample mnUseExampleScript;

		/// <summary>
		/// Makes NoOfWins grow by one per round, although BingoWinFunction runs once per played
		/// card.
		/// </summary>
		private bool isNumOfWinCounted;


		/// <summary>
		/// Order matters: the counters are reset before BingoWin accumulates into them, and the
		/// controller reference is fetched before the delayed RateUsMethod uses it.
		/// </summary>
		void Start()
		{
      		isNumOfWinCounted = false;
			finalWinCoins = 0;
			coinWinsPerEachCard = 0;



			GameControllerScript.gameController.isWinningScreenEnabled = true;
			// Requires an object named GameController carrying MNUseExample; GameObject.Find
			// returns null otherwise and the GetComponent call then throws.
			mnUseExampleScript = GameObject.Find("GameController").GetComponent<MNUseExample>();

			// GetInt returns 0 for a missing key, so the first finished round stores 1 and the
			// second stores 2.
			noOfTimesPlayed = PlayerPrefs.GetInt("noofTimesPlayed") + 1;
			PlayerPrefs.SetInt("noofTimesPlayed" , noOfTimesPlayed);

			// Runs RateUsMethod by name 0.3 seconds later, after the new play count is saved.
			Invoke("RateUsMethod" , 0.3f);

			// The interstitial is requested only when an Ads object exists and PlayerPrefs has no
			// key under the name held in inAppPurchaseStatusForAds.
			if (GameObject.Find ("Ads") != null && (!PlayerPrefs.HasKey(InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds))) {
			
				ad = GameObject.Find("Ads");
				ad.GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
			
			}




			BingoWin();

		}

		private int BingoCount;
		/// <summary>
		/// Visits card indexes 0 to CardsPlayed-1; each BingoCard{i} object must exist with a
		/// BingoCountOnEachCard component, otherwise the lookup yields null and the loop throws.
		/// </summary>
		public void BingoWin()
		{
			for (int i = 0; i < GameControllerScript.gameController.CardsPlayed; i++) 
			{
				GameObject card = GameObject.Find("BingoCard"+i);
				Debug.Log("Card Name  " + card.name + " Count ###" + card.GetComponent<BingoCountOnEachCard>().finalBingoCount);
				BingoWinFunction(card.GetComponent<BingoCountOnEachCard>().finalBingoCount);
			}

			// Passes the coin total, not a bingo count, despite the parameter's name; there it is
			// only tested against zero.
			TotalWinningCalculation(finalWinCoins);
		}

		/// <summary>
		/// Maps one card's bingo count to coins and adds them to finalWinCoins. Example with
		/// payout[0]=10, payout[1]=25, payout[2]=100, payout[4]=50: counts 0, 1, 2, 3 and 4 pay 0,
		/// 10, 25, 150 and 200. Negative counts match no branch and pay 0. A count of exactly 3
		/// needs payout to hold at least five entries.
		/// </summary>
		public void BingoWinFunction(int count)
		{
            
			coinWinsPerEachCard = 0;
			BingoCount = count;

			noofWinsCount = PlayerPrefs.GetInt("NoOfWins");

			// Rewritten with identical values for each card, so if CardsPlayed is 0 these labels
			// and winningData are never set. The format adds group separators, e.g. 12500 shows as
			// 12,500 in cultures that group with commas.
			CardsPlayed.text = GameControllerScript.gameController.CardsPlayed.ToString("#,##0");
			betPerCard.text = GameControllerScript.gameController.betPerCard.ToString("#,##0");

            
            // Only the first card of the round increments and saves NoOfWins.
            if (!isNumOfWinCounted)
            {
                noofWinsCount = noofWinsCount + 1;
                PlayerPrefs.SetInt("NoOfWins", noofWinsCount);
                isNumOfWinCounted = true;
            }
            
			if (BingoCount == 0) {
				coinWinsPerEachCard = 0;

			} else if (BingoCount == 1) {
				coinWinsPerEachCard = GameControllerScript.gameController.payout [0];
			} else if (BingoCount == 2) {
				coinWinsPerEachCard = GameControllerScript.gameController.payout [1] ;
			} else if (BingoCount == 3) {
				// Three bingos pay the sum of entries 2 and 4; four or more pay double entry 2.
				coinWinsPerEachCard = GameControllerScript.gameController.payout [2] + GameControllerScript.gameController.payout [4] ;
			}
			else if (BingoCount > 3) {
				// and more
				coinWinsPerEachCard = GameControllerScript.gameController.payout [2] * 2;
			}
			// winningData shows the running total, so after the last card it holds the round's
			// total.
			finalWinCoins = finalWinCoins + coinWinsPerEachCard;
			winningData.text = finalWinCoins.ToString ("#,##0");

		}

		/// <summary>
		/// Closes the gameplay analytics event, opens the card-selection one, resets the static
		/// card, highlight and ball state so the next round starts fresh, then loads MenuScene.
		/// </summary>
		public void PlayAgain()
		{
			//Analytics
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.gamePlay_PlayAgain, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

			MyFlurryScript.flurryReference.EndAnyEvent (GlobalVariables.variableReference.gamePlayScene, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

			MyFlurryScript.flurryReference.BeginAnyEvent (GlobalVariables.variableReference.cardSelectionScene, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);


			GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

            // Start x for the next generated card layout; BackToHomeScreen resets it to the same
            // value.
            BingoMain.GeneratingBingoCards.nextCardPositionX = -120f;
            BingoMain.Cards.CallingFromRestartToCard();

            BingoMain.BingoCardHighlighting.CallingFromRestartToNumberhighlighting();
            BingoMain.GeneratingRandomBalls.CallingFromRestartToBalls();

            GameControllerScript.gameController.isWinningScreenEnabled = false;
            // Re-enables input on this canvas before leaving the scene.
            canvas.GetComponent<GraphicRaycaster>().enabled = true;
            winningParticleSystem.Stop();
            SceneManager.LoadScene("MenuScene");



		}


		public void LikeUsONFacebook()
		{
			Application.OpenURL ("https://www.facebook.com/ExampleGamePage/");
		}

        /// <summary>
        /// Three independent checks, so RateUsFunction can be called up to three times in one run.
        /// Saved dates are strings of 64-bit values decoded by DateTime.FromBinary; a non-numeric
        /// string makes Convert.ToInt64 throw.
        /// </summary>
        public void RateUsMethod()
        {


            // Exactly 2, so this prompt fires only on the second finished round ever recorded.
            if (PlayerPrefs.GetInt("noofTimesPlayed") == 2)
            {
                mnUseExampleScript.RateUsFunction();
            }
            if (PlayerPrefs.HasKey("RemindDate"))
            {
                DateTime oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("RemindDate")));
                TimeSpan difference = System.DateTime.Now.Subtract(oldDate);
                // Days is truncated to whole days: 23 hours gives 0 and no prompt, 25 hours gives
                // 1.
                int days = difference.Days;
                if (days >= 1)
                {
                    mnUseExampleScript.RateUsFunction();
                }
            }
            if (PlayerPrefs.HasKey("DeclinedDate"))
            {
                DateTime oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("DeclinedDate")));
                TimeSpan difference = System.DateTime.Now.Subtract(oldDate);
                int days = difference.Days;
                // A declined prompt waits two whole days, against one for RemindDate.
                if (days >= 2)
                {
                    mnUseExampleScript.RateUsFunction();
                }
            }
        }



		/// <summary>
		/// The argument is finalWinCoins from BingoWin; any non-zero total counts as a win.
		/// </summary>
		public void TotalWinningCalculation(int bingoCount)
		{
			// Integer division: values 15 to 29 give 1, so with one increment per round NoOfWins
			// goes back to 0 once it reaches 15.
			if (PlayerPrefs.GetInt ("NoOfWins") / 15 == 1) 
			{
				PlayerPrefs.SetInt ("NoOfWins", 0);
                
			}

			bool isGameWin = false;

			if(bingoCount == 0)
            {
                isGameWin = false;

            }
            else
            {
                isGameWin = true;
            }

			// Adds this round's coins to the lifetime TotalCoin; GetInt yields 0 on the first
			// round.
			PlayerPrefs.SetInt("TotalCoin" , finalWinCoins + PlayerPrefs.GetInt("TotalCoin"));

			if(isGameWin)
			{
				PlayerPrefs.SetInt("GameWonCount" ,  PlayerPrefs.GetInt("GameWonCount") + 1);
				// Flurry Analytics


				MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_GameWin, 8,
					GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
					GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
					GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
					GlobalVariables.variableReference.betPerCard, GameControllerScript.gameController.betPerCard.ToString(),
					GlobalVariables.variableReference.cardPlayed, GameControllerScript.gameController.CardsPlayed.ToString(),
					GlobalVariables.variableReference.totalWin, finalWinCoins.ToString(),
					GlobalVariables.variableReference.finalScore , PlayerPrefs.GetInt("TotalCoin").ToString(),
					GlobalVariables.variableReference.noOfTimePlayedInSession , GameControllerScript.noOfTimesPlayedInSession.ToString());
			}
			else
			{
				PlayerPrefs.SetInt("GameLoseCount" ,  PlayerPrefs.GetInt("GameLoseCount") + 1);
				// Flurry Analytics
				MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_GameLoss, 7,
					GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
					GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
					GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
					GlobalVariables.variableReference.betPerCard, GameControllerScript.gameController.betPerCard.ToString(),
					GlobalVariables.variableReference.cardPlayed, GameControllerScript.gameController.CardsPlayed.ToString(),
                    GlobalVariables.variableReference.finalScore, PlayerPrefs.GetInt("TotalCoin").ToString(),
					GlobalVariables.variableReference.noOfTimePlayedInSession , GameControllerScript.noOfTimesPlayedInSession.ToString() ,
					null, null);
				
			}

			// Each event call passes a count followed by key/value pairs; the count matches the
			// filled pairs (8 for a win, 7 for a loss, 6 here) and the rest are null so every call
			// supplies eight pairs.
			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.userLifeTimeDetails, 6,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
				GlobalVariables.variableReference.gameWonCount, PlayerPrefs.GetInt("GameWonCount").ToString(),
				GlobalVariables.variableReference.gameLoseCount, PlayerPrefs.GetInt("GameLoseCount").ToString(),
				GlobalVariables.variableReference.noOfTimePlayedInSession, GameControllerScript.noOfTimesPlayedInSession.ToString() ,
			    null, null, null, null);


		}
    

	}


	
	/// <summary>
	/// //This script is paneed attached to Scrollview for swipe feature.
	/// </summary>
	public class DragScript : MonoBehaviour {

		/// <summary>
		/// Content moved in page steps; its x is set to 0, -480 or -960.
		/// </summary>
		public RectTransform container;

		public Image Selected;
		public Image UnSelected;
		/// <summary>
		/// Disabled when SetMaxTarget finds the cards fit on one page.
		/// </summary>
		public ScrollRect scrollRect;

		private Vector2 startPosition;

		private Vector2 endPosition;

		/// <summary>
		/// Press x minus release x: positive means the pointer moved left, which advances a page.
		/// </summary>
		private float difference;

		/// <summary>
		/// Swipe threshold of 8% of screen width, computed in integers before becoming a float: a
		/// 1080-pixel width gives 8640/100 = 86.
		/// </summary>
		private float percentage;

		/// <summary>
		/// Container position at press time, restored on release so the ScrollRect's free drag is
		/// undone before paging.
		/// </summary>
		private Vector3 targetPosition;

		private bool firstTime = true;

		/// <summary>
		/// Current page, counted from 1.
		/// </summary>
		private int target = 1;

		/// <summary>
		/// Page count, 1 to 3, set by SetMaxTarget.
		/// </summary>
		private int maxtarget = 1;

		bool singlePage;

        /// <summary>
        /// Replaced in the first Update by the tagged objects found, so its starting size does not
        /// limit the card count.
        /// </summary>
        private GameObject[] bingoCards = new GameObject[6];

		/// <summary>
		/// Holds up to three dots, one per page, matching the largest maxtarget.
		/// </summary>
		private GameObject[] dotImages = new GameObject[3];


		void Start()
		{
			// Only one touch is reported, so a single finger drives the pointer input read in
			// Update.
			Input.multiTouchEnabled = false;
			percentage = (8 *Screen.width)/100 ;
		}

		void Update () 
		{

			// Setup runs once, in the first frame, rather than in Start.
			if (firstTime) {
				firstTime = false;
                bingoCards = GameObject.FindGameObjectsWithTag("BingoCard");
				SetMaxTarget ();
				if (!singlePage) {
					PlaceDots ();
					UpdateSelectedDot (1);
				}
                // With an even number of tagged objects, the last one found is shifted 125 units
                // right.
                if (bingoCards.Length % 2 == 0  )
                {
                    ChangeLastCardPosition();
                }
			}

			if (Input.GetMouseButtonDown (0)) {
				targetPosition = new Vector3 (container.anchoredPosition.x, container.anchoredPosition.y, 0f);

				startPosition = new Vector2(Input.mousePosition.x , Input.mousePosition.y);
			} else if (Input.GetMouseButtonUp (0)) 
			{
				// Snap back first, then judge the swipe. Example with threshold 86: press at x 500
				// and release at x 380 gives 120 > 86, a left swipe to the next page; release at x
				// 560 gives -60, inside the threshold, so nothing changes.
				container.anchoredPosition = targetPosition;
				endPosition = new Vector2(Input.mousePosition.x , Input.mousePosition.y);
				difference = startPosition.x - endPosition.x;
				if (difference < -percentage) {
					RightSwipeMethod ();
				} else if (difference > percentage) {
					LeftSwipeMethod ();
				}
			}

		}

		/// <summary>
		/// Goes back one page unless already on page 1; page n sits at x = -(n-1)*480. Dots are
		/// updated only when singlePage is false.
		/// </summary>
		private void RightSwipeMethod()
		{
			if (target > 1) {
				target--;
				Debug.Log ("RightSwipeMethod" + target);
				float containerX = 0f;
				if (target == 1) {
					containerX = 0f;
				} else if (target == 2) {
					containerX = -480f;
				} else if (target == 3) {
					containerX = -960f;
				}

				container.anchoredPosition = new Vector2 (containerX, 0f);
				if (!singlePage) {
					UpdateSelectedDot (target);
				}
			}
		}

		/// <summary>
		/// Advances one page up to maxtarget, using the same page positions as RightSwipeMethod.
		/// </summary>
		private void LeftSwipeMethod()
		{
			if (target < maxtarget) {
				target++;
				Debug.Log ("LeftSwipeMethod" + target);
				float containerX = 0f;
				if (target == 1) {
					containerX = 0f;
				} else if (target == 2) {
					containerX = -480f;
				} else if (target == 3) {
					containerX = -960f;
				}

				container.anchoredPosition = new Vector2 (containerX, 0f);
				if (!singlePage) {
					UpdateSelectedDot (target);
				}
			
			}
		}

        private void ChangeLastCardPosition()
        {
            // Keeps the card's x plus 125 and forces y to 0.
            bingoCards[bingoCards.Length-1].GetComponent<RectTransform>().anchoredPosition = new Vector2(bingoCards[bingoCards.Length-1].GetComponent<RectTransform>().anchoredPosition.x + 125f, 0);
        }

		/// <summary>
		/// Pages come from the object count minus one: 2-3 objects give one page with scrolling
		/// off, 4-5 give two, 6-7 give three. Any other count matches no case, leaving maxtarget 1
		/// with singlePage false, so one dot is still placed.
		/// </summary>
		private void SetMaxTarget()
		{
			switch (bingoCards.Length-1) {
			case 1 :
			case 2 :
				maxtarget = 1;
				singlePage = true;
				scrollRect.enabled = false;
				break;


			case 3 :
			case 4 :
				maxtarget = 2;
				break;


			case 5 :
			case 6 :
				maxtarget = 3;
				break;

			}
				

		}

		/// <summary>
		/// Creates maxtarget dots from the Resources prefab DotImage under the object tagged
		/// DotContainer, 30 units apart at y -160: two dots at x -20 and 10, three at -50, -20 and
		/// 10.
		/// </summary>
		private void PlaceDots()
		{
			float x;

			if (maxtarget == 2) {
				x = -20;
			} else if (maxtarget == 1) {
				x = 0;
			} else {
				x = -50;
			}
		
			GameObject dotImage;
			for (int i = 0; i < maxtarget; i++) {
				
				dotImage = Instantiate(Resources.Load("DotImage")) as GameObject;
				dotImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, -160);
				// Passing false keeps the anchored position just set, now measured inside
				// DotContainer.
				dotImage.transform.SetParent(
					(GameObject.FindGameObjectWithTag("DotContainer").GetComponent<RectTransform>()), false);

				dotImage.name = "DotImage "+i;
				x = x+30;

				dotImages [i] = dotImage;
			}
		}

		/// <summary>
		/// Pages are 1-based and dot slots 0-based, so page target lights dotImages[target-1] and
		/// every other dot gets the unselected sprite.
		/// </summary>
		private void UpdateSelectedDot(int target)
		{
			for (int i = 1; i <= maxtarget; i++) {
				if (i == target) {
					dotImages [i - 1].GetComponent<Image> ().sprite = Selected.sprite;
				} else {
					dotImages [i - 1].GetComponent<Image> ().sprite = UnSelected.sprite;
				}
			}
		}

	}



	/// <summary>
	/// Button handlers for the game screen; they coordinate with other screens through
	/// GameControllerScript.gameController flags such as isPaused, isExitScreenEnabled and
	/// isSettingsEnabled.
	/// </summary>
	public class GamePlaySceneReferenceScript : MonoBehaviour
	{
		public GameObject HomeBtn;

		public GameObject settingBtn;

		public GameObject settingScreen;

		public GameObject pauseTransparentBg;

		public GameObject pauseBtn;

		public GameObject exitScreen;

		public GameObject yesButton;

		public GameObject closeExit;

        public Sprite playSprite;
        public Sprite pauseSprite;

		public Canvas canvas;

		public GameObject panelIpad;



		/// <summary>
		/// Multiplayer games build their cards at once; every load then clears the pause and exit
		/// flags.
		/// </summary>
		void Start()
		{
            if (GameControllerScript.gameController.multiPlayerGame)
            {
                GameStart();
            }
            
			GameControllerScript.gameController.isPaused = false;
            GameControllerScript.gameController.isExitScreenEnabled = false;


		}


        /// <summary>
        /// Builds the player's cards and the opponent's from opponentPlayerCardList, prints the
        /// multiplayer balls through the GamePlay object, then enables BallAnimations on
        /// AnimationHost; both objects must exist under those names.
        /// </summary>
        private void GameStart()
        {
            BingoMain.GeneratingBingoCards generateBingoCards = new BingoMain.GeneratingBingoCards();
            generateBingoCards.InstantiateBingoWindow();

            generateBingoCards.InstantiateOpponentBingoWindow(GameControllerScript.gameController.opponentPlayerCardList);
            Debug.Log(" GameStarts with Delay");

            GameObject _gamePlay = GameObject.Find("GamePlay");
			_gamePlay.GetComponent<BingoMain.Balls>().PrintBallsOfMultiplayer();


            GameObject _animationHost = GameObject.Find("AnimationHost");
            _animationHost.GetComponent<BingoMain.BallAnimations>().enabled = true;  
        }

		/// <summary>
		/// Opens the exit prompt; only single-player games are paused behind it.
		/// </summary>
		public void BackButtonPress()
		{
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            exitScreen.SetActive(true);

            GameControllerScript.gameController.isExitScreenEnabled = true;
			if (!GameControllerScript.gameController.multiPlayerGame)
            {
                GameControllerScript.gameController.isPaused = true;
            }
            
			

		}

		public void ExitScreenClose()
		{
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);
            exitScreen.SetActive(false);

            // Stays paused while the multiplayer game-over window is up.
            if(!GameControllerScript.gameController.isMpGameOverWindowEnabled)
            {
                GameControllerScript.gameController.isPaused = false;
            }
            GameControllerScript.gameController.isExitScreenEnabled = false;
		}

		/// <summary>
		/// Clears pause and exit flags, resets static card, highlight and ball state, logs
		/// analytics, then loads MenuScene. A random-opponent multiplayer game clears its match
		/// state locally; any other multiplayer game calls LeaveGame first.
		/// </summary>
		public void BackToHomeScreen()
		{
			Debug.Log ("BackToHomeScreen");
			GameControllerScript.gameController.isPaused = false;

			Debug.Log ("isPaused status ------------- >>>>>>>>> " + GameControllerScript.gameController.isPaused);

            GameControllerScript.gameController.isExitScreenEnabled = false;

            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

            BingoMain.GeneratingBingoCards.nextCardPositionX = -120f;
            BingoMain.Cards.CallingFromRestartToCard();

            
			BingoMain.BingoCardHighlighting.CallingFromRestartToNumberhighlighting ();
            BingoMain.GeneratingRandomBalls.CallingFromRestartToBalls();



			//Analytics
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.gamePlay_Back, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

			MyFlurryScript.flurryReference.EndAnyEvent (GlobalVariables.variableReference.gamePlayScene, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

			MyFlurryScript.flurryReference.BeginAnyEvent (GlobalVariables.variableReference.cardSelectionScene, 3,
				GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
				GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
				GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

            

			if(GameControllerScript.gameController.multiPlayerGame)
			{
                if(MultiplayerManager.Instance.isRandomPlayerMode)
                {
                    GameControllerScript.gameController.isMpGameOverWindowEnabled = false;
                    GameControllerScript.gameController.randomUserName = string.Empty;
                    MultiplayerManager.Instance.updateListener = null;
                    MultiplayerManager.Instance.multiplayerGame = false;

                    MpBingoCardArrayGenerator.CallingFromRestartToCard();
                    SceneManager.LoadScene("MenuScene");

                }
                else
                {
                    MultiplayerManager.Instance.LeaveGame();
                    SceneManager.LoadScene("MenuScene");
                }
				
			}
			else
			{
				SceneManager.LoadScene ("MenuScene");
				BingoMain.Cards.CallingFromRestartToCard ();
			}
        }



		public void SettingScreen()
		{
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            if (!GameControllerScript.gameController.multiPlayerGame)
            {
                GameControllerScript.gameController.isPaused = true;
            }

            GameControllerScript.gameController.isSettingsEnabled = true;
			// Blocks clicks on this canvas while the settings screen is open.
			canvas.GetComponent <GraphicRaycaster>().enabled = false;


			// This analytics event is sent only from the scene named BingoGame.
			if (SceneManager.GetActiveScene ().name == "BingoGame") {
				//Analytics
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.gamePlay_Settings, 3,
					GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
					GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
					GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

				Debug.Log ("Its bingoScene");
			}

			settingScreen.SetActive(true);
		}

        /// <summary>
        /// Toggles pause. Pausing shows the play sprite and the transparent overlay and begins the
        /// pause analytics event; resuming reverses both and ends that event, so the two calls pair
        /// up.
        /// </summary>
        public void PauseGame()
        {
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
            if (!GameControllerScript.gameController.isPaused)
            {
                pauseBtn.GetComponent<Image>().sprite = playSprite;
				pauseTransparentBg.GetComponent<Image>().enabled = true;
                GameControllerScript.gameController.isPaused = true;

				//Analytics
				MyFlurryScript.flurryReference.BeginAnyEvent (GlobalVariables.variableReference.gamePlay_Pause, 3,
					GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
					GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
					GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

                GameControllerScript.gameController.isPauseScreenEnabled = true;


            }
            else
            {
                pauseBtn.GetComponent<Image>().sprite = pauseSprite;
				pauseTransparentBg.GetComponent<Image>().enabled = false;
                GameControllerScript.gameController.isPaused = false;
				//Analytics
				MyFlurryScript.flurryReference.EndAnyEvent (GlobalVariables.variableReference.gamePlay_Pause, 3,
					GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
					GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
					GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

                GameControllerScript.gameController.isPauseScreenEnabled = false;

            }

        }

      
     
	}

}
