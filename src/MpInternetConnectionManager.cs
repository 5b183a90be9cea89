/*
 * Counts down from 10 seconds of unscaled time each time the object is enabled, so a zero time
 * scale does not stop it. At a random stop point with 1 to 4 seconds left, the object deactivates
 * itself and ends the multiplayer wait; integer Random.Range never returns its upper bound, so 5
 * is never picked. In MultiPlayerGameScene it opens a RoomDisconnected game-over and pauses,
 * unless a game-over window is already open. In any other scene it closes the matchmaking screen
 * and unpauses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MpInternetConnectionManager : MonoBehaviour
{

	int randomTimerOffset;
	bool connectionTimerStart;
	float internetBufferTimer = 10;

	private void OnEnable()
	{
		internetBufferTimer = 10;
		randomTimerOffset = Random.Range(1, 5);
		Debug.Log(" Random Offset " + randomTimerOffset);
		connectionTimerStart = true;
	}


	private void Update()
	{
		if (connectionTimerStart)
		{
			InternetConnectionTimeHandling();
		}
	}


	void InternetConnectionTimeHandling()
	{
		internetBufferTimer -= Time.unscaledDeltaTime;
		Debug.Log(" Internert BufferTime " + Mathf.RoundToInt(internetBufferTimer));

		// The timer is rounded before comparing. With offset 3 this matches once the timer drops
		// below 3.5, which is about 6.5 seconds after enabling.
		if (randomTimerOffset == Mathf.RoundToInt(internetBufferTimer))
		{
			Debug.Log("Ineternet connetion close ");
			gameObject.SetActive(false);
			connectionTimerStart = false;

			Debug.Log(" Game Scene " + SceneManager.GetActiveScene().name);
			if (SceneManager.GetActiveScene().name == "MultiPlayerGameScene")
			{

				if (General.GameControllerScript.gameController.isMpGameOverWindowEnabled == false)
				{
					Debug.Log("inside");
					GameObject MPScenerefObject = GameObject.Find("GamePlay");

					MPScenerefObject.GetComponent<MPSceneReferenceScript>().GameOverWindow(MPSceneReferenceScript.MultiplayerWinningScenario.RoomDisconnected);
					General.GameControllerScript.gameController.isPaused = true;
				}


			}
			else
			{
				Debug.Log("outside");
				GameObject MPScenerefObject = GameObject.Find("MultiplayerReferenceObject");

				MPScenerefObject.GetComponent<MPLobbySceneReferenceScript>().MatchMakingScreenClose();
				General.GameControllerScript.gameController.isPaused = false;



			}

		}

	}

	public enum InternetConnectionManager
	{
		InternetAvailable,
		NoInternet
	}



}
