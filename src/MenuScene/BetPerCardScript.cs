/*
 * Lets the player step through a fixed bet ladder and shows the payouts for that bet, writing the
 * choice into the shared game controller and PlayerPrefs. OnEnable restores the saved index for
 * single or multiplayer mode, defaulting to index 2 (500). The plus and minus handlers move the
 * index within bounds, save it and refresh the pay table. UpdatePayTable multiplies the current
 * bet by each multiplier and hands the payout array to the controller. Single and multiplayer keep
 * separate indices, amounts and saved keys.
 */
using UnityEngine;
using UnityEngine.UI;
using General;

namespace MenuScene
{
	public class BetPerCardScript : MonoBehaviour
	{
		public Text betText;
		public Text[] payoutTexts;
		/// <summary>
		/// numberofBets is set only in OnEnable, and the step handlers rely on it for the upper
		/// bound.
		/// </summary>
		int betIndex , betAmount,numberofBets;

		/// <summary>
		/// The saved index points into this array, so changing its order or length changes what a
		/// saved index means.
		/// </summary>
		int[] bet = {100,200,500,1000,2000 ,5000,10000,20000};
		/// <summary>
		/// Sized to match multiplier; payoutTexts must not have more than five entries or the loop
		/// indexes past both arrays.
		/// </summary>
		int[] payout = new int[5];
		int[] multiplier = {2,10, 50, 50,10};

		public GameObject plus;
		public GameObject minus;
		public GameObject Mainmenu;
		public GameObject playBtn;
		// Use this for initialization
		void Start () 
		{
		}
		void OnEnable()
		{
			if (GameControllerScript.gameController.multiPlayerGame) {
				if (PlayerPrefs.HasKey (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex)) {
					GameControllerScript.gameController.multiplayerBetindex = PlayerPrefs.GetInt (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex);
				} else {
					// With no saved index, the bet is 500.
					GameControllerScript.gameController.multiplayerBetindex = 2;
				}
				betIndex = GameControllerScript.gameController.multiplayerBetindex;
				GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];
				numberofBets = bet.Length;
				betText.text = bet [betIndex].ToString ("#,##0");
				GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];

			} else {
				if (PlayerPrefs.HasKey (PlayerPrefStats.playerPrefInstance.betPerCardIndex)) {
					GameControllerScript.gameController.betIndex = PlayerPrefs.GetInt (PlayerPrefStats.playerPrefInstance.betPerCardIndex);
				} else {
					GameControllerScript.gameController.betIndex = 2;
				}
				betIndex = GameControllerScript.gameController.betIndex;
				GameControllerScript.gameController.betPerCard = bet [betIndex];
				numberofBets = bet.Length;
				betText.text = bet [betIndex].ToString ("#,##0");
				GameControllerScript.gameController.betPerCard = bet [betIndex];
			}
			UpdatePayTable ();

		}

		public void Addition ()
		{
			// At the top the index stays put and no sound plays; Subtraction does the same at
			// zero.
			if (betIndex == numberofBets - 1) { 
				betIndex = numberofBets - 1;
			} else {
				GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Plus);
				betIndex = betIndex + 1;
			}
			betText.text = bet [betIndex].ToString ("#,##0");
			if (GameControllerScript.gameController.multiPlayerGame) {
				GameControllerScript.gameController.multiplayerBetindex = betIndex;
				GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];
				Debug.Log ("multiplayerBetAmount " + GameControllerScript.gameController.multiplayerBetAmount);
				PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex, betIndex);

			} else {
				GameControllerScript.gameController.betIndex = betIndex;
				GameControllerScript.gameController.betPerCard = bet [betIndex];
				Debug.Log ("betPerCard " + GameControllerScript.gameController.betPerCard);
				PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.betPerCardIndex, betIndex);
			}
			UpdatePayTable ();
		}
		/// <summary>
		/// These multiplayer variants always write the multiplayer fields and key, whatever
		/// multiPlayerGame says.
		/// </summary>
		public void MultiplayerAddition ()
		{
			if (betIndex == numberofBets - 1) { 
				betIndex = numberofBets - 1;
			} else {
				GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Plus);
				betIndex = betIndex + 1;
			}
			betText.text = bet [betIndex].ToString ("#,##0");
			GameControllerScript.gameController.multiplayerBetindex = betIndex;
			GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];
			PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex, betIndex);
			UpdatePayTable ();
		}
		public void MultiplayerSubtraction ()
		{
			if (betIndex == 0) { 
				betIndex = 0;
			} else {
				GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Plus);
				betIndex = betIndex - 1;
			}
			betText.text = bet [betIndex].ToString ("#,##0");
			GameControllerScript.gameController.multiplayerBetindex = betIndex;
			GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];
			PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex, betIndex);
			Debug.Log ("multiplayerBetAmount " + GameControllerScript.gameController.multiplayerBetAmount);
			UpdatePayTable ();
		}
		public void Subtraction ()
		{
			if (betIndex == 0) { 
				betIndex = 0;
			} else {
				GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.Plus);
				betIndex = betIndex - 1;
			}
			betText.text = bet [betIndex].ToString ("#,##0");
			if (GameControllerScript.gameController.multiPlayerGame) {
				GameControllerScript.gameController.multiplayerBetindex = betIndex;
				GameControllerScript.gameController.multiplayerBetAmount = bet [betIndex];
				Debug.Log ("multiplayerBetAmount " + GameControllerScript.gameController.multiplayerBetAmount);
				PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.multiplayer_betPerCardIndex, betIndex);

			} else {
				GameControllerScript.gameController.betIndex = betIndex;
				GameControllerScript.gameController.betPerCard = bet [betIndex];
				Debug.Log ("betPerCard " + GameControllerScript.gameController.betPerCard);
				PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.betPerCardIndex, betIndex);
			}
			UpdatePayTable ();
		}

		public void  UpdatePayTable()
		{
			for (int i = 0; i < payoutTexts.Length; i++) {
				// For example, betIndex 3 gives bet 1000 and payouts 2000, 10000, 50000, 50000,
				// 10000.
				payout [i] = bet [betIndex] * multiplier [i];
				// The last two texts get a "+" prefix; with five texts these are indices 3 and 4.
				if(i == payoutTexts.Length-2 || i == payoutTexts.Length-1)
				{
					payoutTexts [i].text = "+" + payout [i].ToString ("#,##0");
				}
				else
				{
					payoutTexts [i].text = string.Empty + payout [i].ToString ("#,##0");
				}
			}
			// Arrays are reference types, so the controller holds this same array and sees every
			// later refresh.
			GameControllerScript.gameController.payout = payout;
		}//..
	}//class..
}//..
