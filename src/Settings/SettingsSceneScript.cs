/*
 * Button handlers for the settings panel and its credits window. Closing settings sorts the
 * current music and effects volumes into low, medium or high and sends one analytics event for
 * each. It then plays the close sound, turns the canvas raycaster back on, hides the panel and
 * clears the shared pause and settings flags on GameControllerScript.gameController. Opening
 * credits sends an event chosen by the active scene's name, and closing credits only reverses the
 * visibility and the flag. The rate button opens the platform's store page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using General;

namespace Settings
{
	public class SettingsSceneScript : MonoBehaviour
	{
		/// <summary>
		/// Canvas whose GraphicRaycaster is enabled again when settings close. GetComponent gives
		/// null if the canvas has none, and the call below would then throw.
		/// </summary>
		public Canvas canvas;
		/// <summary>
		/// Window that OpenCreditsScreen shows and CloseCreditsScreen hides.
		/// </summary>
		public GameObject creditsScreen;
		public GameObject creditsClose;

		/******************************************************************
	CLOSE SETTINGS WINDOW
	******************************************************************/

		public void CloseSettingsScreen ()
		{
			Debug.Log ("CloseSettingsScreen");
			Debug.Log ("GameControllerScript.gameController.bgmVolume" + GameControllerScript.gameController.bgmVolume);
	
			// Below 0.2 is low, 0.2 through 0.7 inclusive is medium, and anything else is high.
			// For example, 0.7 logs medium and 0.71 logs high. NaN fails both tests and falls
			// through to high.
			if (GameControllerScript.gameController.bgmVolume < 0.2f) {
			Debug.Log ("low bgm");
				// Each event call passes the event name and then three key/value pairs from
				// GlobalVariables: session ID, user ID and session count.
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgLow, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			} else if (GameControllerScript.gameController.bgmVolume >= 0.2f && GameControllerScript.gameController.bgmVolume <= 0.7f) {
			Debug.Log ("medium bgm");
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgmedium, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			} else {
			Debug.Log ("high bgm");
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.bgHigh, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			}

			// The same thresholds are applied to sfxVolume, so every close sends exactly two
			// volume events: one for music and one for effects.
			if (GameControllerScript.gameController.sfxVolume < 0.2f) {
			Debug.Log ("low sfx");
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxLow, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			} else if (GameControllerScript.gameController.sfxVolume >= 0.2f && GameControllerScript.gameController.sfxVolume <= 0.7f) {
			Debug.Log ("medium sfx");
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxedium, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			} else {
			Debug.Log ("high sfx");
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.sfxHigh, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
			}

			Debug.Log ("GameControllerScript.gameController.sfxVolume" + GameControllerScript.gameController.sfxVolume);
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Close);
			// Turns on the GraphicRaycaster so UI on this canvas receives pointer input again.
			canvas.GetComponent<GraphicRaycaster> ().enabled = true;
			// Deactivating this object hides the panel. The method still runs to its end, so the
			// flag updates below still happen.
			this.gameObject.SetActive (false);

			// isPaused is left set while the multiplayer game-over window is enabled, so closing
			// settings over that window does not clear the pause.
			if (!GameControllerScript.gameController.isMpGameOverWindowEnabled) {
			GameControllerScript.gameController.isPaused = false;
			}

			GameControllerScript.gameController.isSettingsEnabled = false;
		}

		/******************************************************************
	OPEN CREDITS WINDOW
	******************************************************************/

		public void OpenCreditsScreen ()
		{
			//This is Menu Scene
			if (SceneManager.GetActiveScene ().name == "MenuScene") {
				// Only MenuScene and BingoGame send a credits event, each its own. In any other
				// scene no event is sent, but the window still opens.
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.cardSelection_Credits, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
				Debug.Log ("Its Menuscene");
			} else if (SceneManager.GetActiveScene ().name == "BingoGame") {
				MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.gamePlay_Credits, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
				Debug.Log ("Its bingoScene");
			}

			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.SelectBtn);
			creditsScreen.SetActive (true);
			// Only the window and its flag change here. The raycaster and pause state are left as
			// they are.
			GameControllerScript.gameController.isCreditScreenEnabled = true;
		}

		/******************************************************************
	CLOSE CREDITS WINDOW
	******************************************************************/

		public void CloseCreditsScreen ()
		{
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Close);
			creditsScreen.SetActive (false);
			// Mirrors OpenCreditsScreen but sends no analytics event.
			GameControllerScript.gameController.isCreditScreenEnabled = false;
		}

		/******************************************************************
	RATE US FUNCTION
	******************************************************************/

		public void RateusButtonClick ()
		{
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.SelectBtn);
			// Every non-Android platform, including the editor and desktop builds, takes the else
			// branch and opens the App Store link.
			if (Application.platform == RuntimePlatform.Android) {
				Application.OpenURL ("market://details?id=com.example.piratebingo");
			} else {
				Application.OpenURL ("itms-apps://itunes.apple.com/apps/example-developer/0000000000");
			}
		}
	}
}
