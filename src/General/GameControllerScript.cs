/*
 * Acts as the game controller that lasts across scenes: the first instance becomes the static
 * gameController and any later copy destroys itself. Each frame it turns Escape into
 * HardwareBackPress and copies isPaused into Time.timeScale. HardwareBackPress closes whichever
 * overlay flag is set for the active scene, or else leaves the scene. Overlay scripts set the
 * public is...Enabled flags and isPaused, and this class reads them to decide what back does and
 * whether to stay paused after an app pause. It also plays effects and called numbers through the
 * shared sfxSource and applies saved volumes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using General;

namespace General
{
	public class GameControllerScript : MonoBehaviour 
	{
		/// <summary>
		/// Each value picks one clip in PlaySoundEffects, so a new value needs a matching case
		/// there or it plays nothing.
		/// </summary>
		public enum AudioEffect  
		{
			Play, 
			SelectCard, 
			SelectBtn, 
			Plus, 
			Close,
			CardNumSelect,
			BingoCelebration,
			MpOpponentDaubAudio,
		};

		#region PublicVariablesForGameControllerScript

		/// <summary>
		/// Null until the first instance's Start assigns it; the surviving controller is reached
		/// through this rather than through per-scene references.
		/// </summary>
		public static GameControllerScript gameController = null;

		//toCheckIfTheGameIsPaused
		public bool isPaused = false;

		//toCheckIfApplicationIsPaused
		public bool isApplicationPaused = false;

		//settings
		public bool isSettingsEnabled = false;

		//Attributes for Settings
		public bool isExitScreenEnabled = false;
		public bool isShowAllReference = false;
		public bool isPauseScreenEnabled = false;
		public bool isCreditScreenEnabled = false;
		/// <summary>
		/// In BingoGame a back press with this set resets the round's static state and returns to
		/// MenuScene; in MultiPlayerGameScene the same press is ignored.
		/// </summary>
		public bool isWinningScreenEnabled = false;
		public bool isStoreScreenEnabled = false;
		public bool isRewardScreenEnabled = false;
		public bool isCoinAlertScreenEnabled = false;
		public bool isRewardLoadingScreenEnabled = false;
		public bool isChristmasWishesEnabled=false;
		public bool isFBLikeUsWindowEnabled=false;
		public bool isSignInAlertEnabled = false;
		public bool isInternetConnectionAlertEnabled = false;
		/// <summary>
		/// While true, closing settings or the exit screen in multiplayer leaves isPaused set, an
		/// app pause forces a pause, and OnApplicationFocus does not end the match a second time.
		/// </summary>
		public bool isMpGameOverWindowEnabled=false;


		public int count = 0;
		public int betPerCard;
		public int CardsPlayed=0;
		public int noofWins=0;
		public int betAmount;
		public int noOfTimePlayed;
		public int betIndex;

		public DateTime previousRemindDate;
		public DateTime previousDeclinedDate;

		//Set up for rate us prompt popup variables.
		public static bool isRateusRemindPicked = false;
		public static bool isRateusDeclinePicked = false;

		public float Percentage = 0f;
		public int[] payout;

		/// <summary>
		/// Fallbacks used only when no Music or Sfx preference is saved; these fields, not the
		/// saved prefs, are what CalculateSoundValueforFlurry buckets.
		/// </summary>
		public float bgmVolume = 0.50f;
		public float sfxVolume = 1f;

		public int defaultNum = -1;

		public List<int> listOne = new List<int>();
		public List<int> listTwo = new List<int>();
		public List<int> nonBingoCardNumbers = new List<int>();
		public List<int> container= new List<int>();
		public List<int> multiPlayerBallContainer= new List<int>();
		public List<int> multiPlayerMyCardList = new List<int>();
		public List<int> opponentPlayerCardList = new List<int>();

		//Audio
		public AudioSource bgSource;
		public AudioSource sfxSource;

		//AudioClips
		public AudioClip bgm;
		public AudioClip play;
		public AudioClip selectCard;
		public AudioClip selectBtn;
		public AudioClip plus;
		public AudioClip close;
		public AudioClip cardNumSelect;
		public AudioClip bingoCelebration;
		public AudioClip opponentDaubClip;

		/// <summary>
		/// Both arrays are indexed by ball number minus one, so each needs at least 75 clips for
		/// ball 75 to play.
		/// </summary>
		public AudioClip[] numberMaleAudioClips;
		public AudioClip[] numberFemaleAudioClips;
		private AudioClip numberClip;

		//Multiplayer Variable
		public bool multiPlayerGame = false;
		public bool isInterstialAdShown = false;
		public static int noOfTimesPlayedInSession;
		public static int mp_NoOfTimesPlayedInSession;
		public int multiplayerBetAmount;
		public int multiplayerBetindex;
		public string randomUserName = string.Empty;
		public string friendUserName = string.Empty;
		public string mutiplayerRandomType = string.Empty;

		public bool isDailyBonusScreenEnabled=false;

		#endregion

		// Use this for initialization
		private void Start() 
		{
			// Rebuilt on every Start as the numbers 1 through 75, the same range
			// AudioNumberCalling indexes.
			listTwo = Enumerable.Range(1, 75).ToList();
			// Keeps the device screen from dimming or locking during play.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			BgmVolumeControl ();
			SfxVolumeControl ();
			count = 0;
			isCreditScreenEnabled = false;
			isPaused = false;
			isSettingsEnabled = false;
			isShowAllReference = false;
			isPauseScreenEnabled = false;
			isExitScreenEnabled = false;

			// The first controller claims the static slot; a copy brought in by reloading a scene
			// destroys its own object and returns, so it never reaches DontDestroyOnLoad or the
			// analytics call.
			if (gameController == null) 
			{
				gameController = this;
			} 
			else if (gameController != this && gameController != null) 
			{
				Destroy (gameObject);
				return;
			}
			// Moves the surviving controller out of the scene so its flags, lists and audio
			// sources persist across SceneManager.LoadScene calls.
			DontDestroyOnLoad (gameObject);

			CalculateSoundValueforFlurry ();
		}

		/// <summary>
		/// Sends one background-music and one effects event, bucketed as below 0.2 low, 0.2 to 0.7
		/// medium, above 0.7 high. With the defaults, bgmVolume 0.5 reports medium and sfxVolume 1
		/// reports high.
		/// </summary>
		public void CalculateSoundValueforFlurry()
		{
			// Reads the fields through the static gameController, so it must run after Start has
			// assigned it.
			if (gameController.bgmVolume < 0.2f) 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgLow, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			} else if (gameController.bgmVolume >= 0.2f && gameController.bgmVolume <= 0.7f) 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgmedium, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			} else 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgHigh, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			}

			if (gameController.sfxVolume < 0.2f) 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxLow, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			} else if (gameController.sfxVolume >= 0.2f && gameController.sfxVolume <= 0.7f) 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxedium, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			} else 
			{
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxHigh, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null,null);
			}
		}

		// Update is called once per frame
		private void Update() 
		{
			// On Android, Unity reports the hardware back button as KeyCode.Escape, so this is the
			// single entry point for back presses.
			if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				HardwareBackPress ();
			}

			// Applied every frame, so any script that sets isPaused freezes or resumes time-scaled
			// gameplay on the next frame without touching timeScale itself.
			if (isPaused) {
				Time.timeScale = 0f;
			} else {
				Time.timeScale = 1f;
			}			
		}

		/// <summary>
		/// Unity passes true when the application gains focus. Returning to a multiplayer match
		/// whose game-over window is not already up therefore ends it as a room disconnect and
		/// pauses.
		/// </summary>
		private void OnApplicationFocus(bool pauseStatus)
		{
			if (pauseStatus)
			{
				if (SceneManager.GetActiveScene ().name == "MultiPlayerGameScene" && isMpGameOverWindowEnabled == false) 
				{
					GameObject referenceObject = GameObject.Find ("GamePlay");
					referenceObject.GetComponent<MPSceneReferenceScript> ().GameOverWindow (MPSceneReferenceScript.MultiplayerWinningScenario.RoomDisconnected);
					gameController.isPaused = true;
				}
			}
		}

        private void OnApplicationPause(bool pauseStatus)
		{
			isPaused = pauseStatus;

			// Resuming from an app pause would clear isPaused, so any open modal listed here
			// forces it back on; the game stays frozen behind that window until back or the window
			// closes it.
			if (isSettingsEnabled || isExitScreenEnabled || isPauseScreenEnabled || isStoreScreenEnabled || isRewardScreenEnabled || isCoinAlertScreenEnabled 
				||isChristmasWishesEnabled || isFBLikeUsWindowEnabled || isSignInAlertEnabled || isMpGameOverWindowEnabled) 
			{
				isPaused = true;
			}
		}			

		/// <summary>
		/// Treats a successful DNS lookup of a public host as a connection. Any exception,
		/// including lookup failure, yields false.
		/// </summary>
		public static bool HasInternetConnection()
		{
			try {
				Dns.GetHostEntry("www.google.com");
				return true;
			}
			catch {
				return false;
			}
		}			 

		#region HardwareBackPressController

		public void HardwareBackPress()
		{
			switch (SceneManager.GetActiveScene ().name) 
			{
				//TitleScene
				case "TitleScene":
				{
					// The store closes before the greeting window, and only when neither is open
					// does back end the home timed event and quit.
					if (isStoreScreenEnabled) {
						isPaused = false;
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<TitleScene.TitleSceneScript> ().StoreScreenClose ();
					} 
					else if(isChristmasWishesEnabled)
					{
						isPaused = false;
						GameObject christmasPrefab = GameObject.Find ("ChristmasWishes");
						christmasPrefab.SetActive (false);
						isChristmasWishesEnabled = false;
					}
					else 
					{
						MyFlurryScript.flurryReference.EndAnyEvent (
							GlobalVariables.variableReference.homeScene, 
							3,
							GlobalVariables.variableReference.sessionID, 
							GlobalVariables.variableReference.sessionIDValue, 
							GlobalVariables.variableReference.userID, 
							GlobalVariables.variableReference.userIDValue, 
							GlobalVariables.variableReference.sessionCount, 
							GlobalVariables.variableReference.sessionCountValue);
						// Ends the homeScene timed event that StartScreen began before the
						// application exits.
						Application.Quit ();
					}
					break;
				}
				//MenuScene
				case "MenuScene": 
				{
					// Overlays close one per press in this order: credits inside settings, then
					// settings, reward, sign-in, internet alert, coin alert, reward loading, like
					// window. Only with none open does back leave the scene.
					if (isSettingsEnabled) {
						// Credits sit on top of settings, so the first press hides only credits
						// and keeps isSettingsEnabled set; a second press then closes settings.
						if (isCreditScreenEnabled) {
							Debug.Log ("credit enabled");
							GameObject creditScreenObject = GameObject.Find ("CreditsScreen");
							creditScreenObject.SetActive (false);
						isCreditScreenEnabled = false;
						} 
						else {
							isPaused = false;
							GameObject settingsScreenObject = GameObject.Find ("SettingsSceneObject");
							settingsScreenObject.GetComponent<Settings.SettingsSceneScript> ().CloseSettingsScreen ();
						}
					}
					else if(isRewardScreenEnabled)
					{
						GameObject rewardScreenObject = GameObject.Find ("RewardWindow");
						rewardScreenObject.SetActive (false);
						isRewardScreenEnabled = false;
						isPaused = false;
					}
					 
					 else if(isSignInAlertEnabled){
						GameObject SignInObject= GameObject.Find ("SignInAlert");
						SignInObject.SetActive (false);
						isSignInAlertEnabled = false;
						isPaused = false;
					}

					else if (isInternetConnectionAlertEnabled) {
						GameObject internetAlertObject= GameObject.Find ("InternetConnectionAlertWindow");
						internetAlertObject.SetActive (false);
						isInternetConnectionAlertEnabled = false;
						isPaused = false;
					}


					else 	if(isCoinAlertScreenEnabled)
					{
						GameObject coinAlertScreenObject = GameObject.Find ("CoinAlertScreen");
						coinAlertScreenObject.SetActive (false);
						isCoinAlertScreenEnabled = false;
						isPaused = false;
					}
					else if(isRewardLoadingScreenEnabled)
					{
						GameObject rewardLoadingScreenObject = GameObject.Find ("RewardVideoLoadingAlertScreen");
						rewardLoadingScreenObject.SetActive (false);
						isRewardLoadingScreenEnabled = false;
					}
					else if(isDailyBonusScreenEnabled)
					{
						// DailyBonusScript closes its own window on the same back press.
					}
					else if(isFBLikeUsWindowEnabled)
					{
						isPaused = false;
						GameObject fbLikeUsWindow = GameObject.Find ("LikeUS");
						fbLikeUsWindow.SetActive (false);
						isFBLikeUsWindowEnabled = false;
					}
					else {
						// Ends the card-selection timed event and begins the game-play one before
						// returning to TitleScene.
						MyFlurryScript.flurryReference.EndAnyEvent (
							GlobalVariables.variableReference.cardSelectionScene, 
							3,
							GlobalVariables.variableReference.sessionID, 
							GlobalVariables.variableReference.sessionIDValue, 
							GlobalVariables.variableReference.userID, 
							GlobalVariables.variableReference.userIDValue, 
							GlobalVariables.variableReference.sessionCount, 
							GlobalVariables.variableReference.sessionCountValue);
						MyFlurryScript.flurryReference.BeginAnyEvent (
							GlobalVariables.variableReference.gamePlayScene, 
							3,
							GlobalVariables.variableReference.sessionID, 
							GlobalVariables.variableReference.sessionIDValue, 
							GlobalVariables.variableReference.userID, 
							GlobalVariables.variableReference.userIDValue, 
							GlobalVariables.variableReference.sessionCount, 
							GlobalVariables.variableReference.sessionCountValue);
						SceneManager.LoadScene ("TitleScene");
					}
					break;
				}
				//BingoGameScene
				case "BingoGame": 
				{
					// In single-player, settings and credits close first, then the exit screen and
					// the pause screen; with none open, back from the winning screen starts a
					// fresh round and anything else goes to the scene's own BackButtonPress.
					if (isSettingsEnabled) {
						if (isCreditScreenEnabled) {
							Debug.Log ("credit enabled");
							GameObject creditScreenObject = GameObject.Find ("CreditsScreen");
							creditScreenObject.SetActive (false);
							isCreditScreenEnabled = false;
						} 
						else 
						{
							isPaused = false;
							GameObject settingsScreenObject = GameObject.Find ("SettingsSceneObject");
							settingsScreenObject.GetComponent<Settings.SettingsSceneScript> ().CloseSettingsScreen ();
						}
					} else if (isExitScreenEnabled) 
					{
						isPaused = false;
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<GameScene.GamePlaySceneReferenceScript> ().ExitScreenClose ();
					} 
					else if (isPauseScreenEnabled) 
					{
						Debug.Log ("isPaused" + isPaused);	
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<GameScene.GamePlaySceneReferenceScript> ().PauseGame ();
					} 
					else if (isWinningScreenEnabled) 
					{
						// These static resets must run before MenuScene loads, so the next round
						// starts with fresh cards, highlights and balls and with the card offset
						// back at -120.
						BingoMain.GeneratingBingoCards.nextCardPositionX = -120f;
						BingoMain.Cards.CallingFromRestartToCard ();
						BingoMain.BingoCardHighlighting.CallingFromRestartToNumberhighlighting ();
						isPaused = false;
						BingoMain.GeneratingRandomBalls.CallingFromRestartToBalls ();
						isWinningScreenEnabled = false;
						MyFlurryScript.flurryReference.EndAnyEvent (
							GlobalVariables.variableReference.gamePlayScene, 
							3,
							GlobalVariables.variableReference.sessionID, 
							GlobalVariables.variableReference.sessionIDValue, 
							GlobalVariables.variableReference.userID, 
							GlobalVariables.variableReference.userIDValue, 
							GlobalVariables.variableReference.sessionCount, 
							GlobalVariables.variableReference.sessionCountValue);
						MyFlurryScript.flurryReference.BeginAnyEvent (
							GlobalVariables.variableReference.cardSelectionScene, 
							3,
							GlobalVariables.variableReference.sessionID, 
							GlobalVariables.variableReference.sessionIDValue, 
							GlobalVariables.variableReference.userID, 
							GlobalVariables.variableReference.userIDValue, 
							GlobalVariables.variableReference.sessionCount, 
							GlobalVariables.variableReference.sessionCountValue);
						// Flips the stored calling voice between Male and Female each time a win
						// is dismissed this way.
						NumberCallingVoiceControlFunction ();
						SceneManager.LoadScene ("MenuScene");
					} 
					else 
					{
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<GameScene.GamePlaySceneReferenceScript> ().BackButtonPress ();
					}
					break;
				}
				//MultiPlayerGameScene
				case "MultiPlayerGameScene": 
				{
					if (isSettingsEnabled) 
					{
						if (isCreditScreenEnabled) {
							Debug.Log ("credit enabled");
							GameObject creditScreenObject = GameObject.Find ("CreditsScreen");
							creditScreenObject.SetActive (false);
							isCreditScreenEnabled = false;
						} 
						else 
						{
							// Closing settings unpauses only when no game-over window is behind
							// it, so a finished match stays frozen.
							if (!isMpGameOverWindowEnabled) {
								isPaused = false;
							}
							GameObject settingsScreenObject = GameObject.Find ("SettingsSceneObject");
							settingsScreenObject.GetComponent<Settings.SettingsSceneScript> ().CloseSettingsScreen ();
						}
					} 
					else if (isExitScreenEnabled) 
					{
						if (!isMpGameOverWindowEnabled) {
							isPaused = false;
						}
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<GameScene.GamePlaySceneReferenceScript> ().ExitScreenClose ();
					} 
					else if (isWinningScreenEnabled) {
						//do nothing, because it is isPaused upon mutliplayer winning
					}
					else if (isMpGameOverWindowEnabled) 
					{
						// In random-player mode the match state is cleared locally before
						// MenuScene loads. Otherwise MultiplayerManager.LeaveGame runs first and
						// the game-over flag is left as it is.
						if(MultiplayerManager.Instance.isRandomPlayerMode)
						{
							BingoMain.BingoCardHighlighting.CallingFromRestartToNumberhighlighting ();
							gameController.randomUserName = string.Empty;
							MultiplayerManager.Instance.updateListener = null;
							MultiplayerManager.Instance.multiplayerGame = false;
							MpBingoCardArrayGenerator.CallingFromRestartToCard ();
							BingoMain.GeneratingRandomBalls.CallingFromRestartToBalls ();
							BingoMain.GeneratingBingoCards.nextCardPositionX = -120f;
							SceneManager.LoadScene("MenuScene");
							isMpGameOverWindowEnabled = false;
						}
						else
						{
							MultiplayerManager.Instance.LeaveGame ();
							SceneManager.LoadScene ("MenuScene");
						}

					}
					else 
					{
						GameObject referenceObject = GameObject.Find ("ReferenceObject");
						referenceObject.GetComponent<GameScene.GamePlaySceneReferenceScript> ().BackButtonPress ();
					}
					break;
				}
				// Scenes not listed here ignore back presses apart from this log line.
				default :
				{
					Debug.Log ("default");
					break;
				}
			}
		}

		#endregion	


		#region AudioController
		/// <summary>
		/// Every effect goes through PlayOneShot on the one sfxSource, so overlapping effects mix
		/// instead of cutting each other off, and all follow sfxSource.volume.
		/// </summary>
		public void PlaySoundEffects(AudioEffect audioEffect)
		{
			switch (audioEffect) 
			{
				case AudioEffect.Play:
				{
					sfxSource.PlayOneShot (play);
					break;
				}
				case AudioEffect.SelectCard:
				{
					sfxSource.PlayOneShot (selectCard);
					break;
				}
				case AudioEffect.SelectBtn:
				{
					sfxSource.PlayOneShot (selectBtn);
					break;
				}
				case AudioEffect.Plus:
				{
					sfxSource.PlayOneShot (plus);
					break;
				}
				case AudioEffect.Close:
				{
					sfxSource.PlayOneShot (close);
					break;
				}
				case AudioEffect.CardNumSelect:
				{
					sfxSource.PlayOneShot (cardNumSelect);
					break;
				}
				case AudioEffect.BingoCelebration:
				{
					sfxSource.PlayOneShot (bingoCelebration);
					break;
				}
				case AudioEffect.MpOpponentDaubAudio:
				{
					sfxSource.PlayOneShot (opponentDaubClip);
					break;
				}
				default:
				{
					break;
				}
			}
		}

		public void AudioNumberCalling(int ballNumber)
		{
			// Only the exact stored string Male selects the male clips; any other stored value
			// plays the female set.
			if (PlayerPrefStats.playerPrefInstance.numberCallingGender == "Male") 
			{
				// Ball 1 maps to index 0 and ball 75 to index 74; a ball number of 0 or one past
				// the array length throws IndexOutOfRangeException.
				numberClip = numberMaleAudioClips [ballNumber-1];
			} 
			else 
			{
				numberClip = numberFemaleAudioClips [ballNumber-1];
			}
			sfxSource.PlayOneShot (numberClip);			
		}

		public void BgmVolumeControl()
		{
			// Uses the saved Music preference when present, otherwise bgmVolume; it has to be
			// called again after the preference changes for the new value to take effect.
			bgSource.volume = PlayerPrefs.GetFloat ("Music", bgmVolume);
		}

		public void SfxVolumeControl()
		{
			sfxSource.volume = PlayerPrefs.GetFloat ("Sfx", sfxVolume);
		}

		public void NumberCallingVoiceControlFunction()
		{
			// Any stored value other than Female, including Male, becomes Female, so each call
			// alternates between the two.
			if (PlayerPrefStats.playerPrefInstance.numberCallingGender == "Female") 
			{
				PlayerPrefStats.playerPrefInstance.numberCallingGender = "Male";
			}
			else 
			{
				PlayerPrefStats.playerPrefInstance.numberCallingGender = "Female";
			}
		}
		#endregion
	}
}
