using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using General;
#if UNITY_ANDROID
using GooglePlayGames;
using GooglePlayGames.BasicApi;
#endif
namespace TitleScene
{
	public class TitleSceneScript : MonoBehaviour
	{
		public GameObject playBtn, moreGamesBtn, storeBtn, closeStore, StoreScreen;
		public GameObject ChristmasWishesWindow;

		/******************************************************************
	 SETTING PLAYERPREFS FOR ASSET BUNDLE DOWNLOAD
	******************************************************************/
	
		public void Start()
		{
			PlayerPrefs.SetString("CheckIfAssetsDownloaded","AssetDownloaded");
		}

		/******************************************************************
	 LOAD MORE GAMES FUNCTION
	******************************************************************/

		public void MoreGames ()
		{
			Debug.Log (GlobalVariables.variableReference.betPerCard);
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.home_MoreGames, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

			if (Application.platform == RuntimePlatform.Android) {
				Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
			} else {
				Application.OpenURL ("https://itunes.apple.com/us/developer/example-developer/id000000000");
			}

		}
		/******************************************************************
	 LOAD CARD SELECTION FUNCTION
	******************************************************************/

		public void MenuScreen ()
		{
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.home_Play, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			MyFlurryScript.flurryReference.EndAnyEvent (GlobalVariables.variableReference.homeScene, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			MyFlurryScript.flurryReference.BeginAnyEvent (GlobalVariables.variableReference.cardSelectionScene, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Play);
			GameControllerScript.gameController.multiPlayerGame = true;
			SceneManager.LoadScene ("MenuScene");
			GameControllerScript.gameController.CardsPlayed = 1;
		}
		/******************************************************************
	 LOAD STORE SCREEN
    ******************************************************************/

		public void StoreScreenEnabledFunction ()
		{
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.SelectBtn);
			StoreScreen.SetActive (true);
			GameControllerScript.gameController.isPaused = true;
			GameControllerScript.gameController.isStoreScreenEnabled = true;
		}

		/******************************************************************
	   CLOSE STORE SCREEN
    ******************************************************************/

		public void StoreScreenClose ()
		{
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Close);
			StoreScreen.SetActive (false);
			GameControllerScript.gameController.isPaused = false;
			GameControllerScript.gameController.isStoreScreenEnabled = false;
		}

		/******************************************************************
	   CLOSE CHRISTMAS WISHES WINDOW
    ******************************************************************/
		public void closeChristmasWishesWindow ()
		{
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Close);
			ChristmasWishesWindow.SetActive (false);
			GameControllerScript.gameController.isPaused = false;
			GameControllerScript.gameController.isChristmasWishesEnabled = false;
		}
	}
}
