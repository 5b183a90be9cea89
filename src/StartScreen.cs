/*
 * Shows a splash sprite chosen by the exact screen width at Awake, iPadSplash for 1024, 2048 or
 * 2732 and iPhoneSplash otherwise. One second later it starts the home-scene analytics timing and
 * loads AssetDownloadScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartScreen : MonoBehaviour 
{
	public Sprite iPhoneSplash;
	public Sprite iPadSplash;
	Sprite spritePath;

	void Awake()
	{
		if (Screen.width == 480 || Screen.width == 960 || Screen.width == 1136  || Screen.width == 1334 || Screen.width == 1920)
		{
			spritePath = iPhoneSplash;
		}
		else if (Screen.width == 2048 || Screen.width == 1024 || Screen.width == 2732)
		{
			spritePath = iPadSplash;
		}
		else
		{
			spritePath = iPhoneSplash;
		}

		this.gameObject.GetComponent<Image>().sprite = spritePath;
		// Invoke finds TitleScene by name and waits one second of scaled time, so renaming that
		// method, or Time.timeScale at zero, keeps the next scene from loading.
		Invoke ("TitleScene", 1f);
	}

	void TitleScene()
	{
		MyFlurryScript.flurryReference.BeginAnyEvent (
			GlobalVariables.variableReference.homeScene, 
			3,
			GlobalVariables.variableReference.sessionID, 
			GlobalVariables.variableReference.sessionIDValue, 
			GlobalVariables.variableReference.userID, 
			GlobalVariables.variableReference.userIDValue, 
			GlobalVariables.variableReference.sessionCount, 
			GlobalVariables.variableReference.sessionCountValue);
		// The homeScene timed event begun just above is ended by the TitleScene back press just
		// before the application quits.
		SceneManager.LoadScene ("AssetDownloadScene");
	}
}
