/*
 * Shows the bingo celebration for one or more bingos at once. The count of bingos picks a sprite
 * for the pop-up and an analytics event, and a sound and two animations are played. Two seconds
 * later a coroutine plays a bonus animation if the count was three. The static isBonus flag
 * carries that choice from the coroutine to PlayBonusBingoAnimation. Start must run before any
 * celebration, because it fetches the three celebration objects. On the opponent path, the won
 * pattern bar on the opponent card is lit, and the lose window is opened two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using General;

public class BingoCountOnEachCard: MonoBehaviour {

	/// <summary>
	/// In multiplayer each call replaces this count. In single player each call adds to it, so
	/// calls with 1 and then 2 give 3, which is a triple with bonus.
	/// </summary>
	public int finalBingoCount;
	/// <summary>
	/// Indexed 0 to 3 for a count of 1, 2, 3, and any other value.
	/// </summary>
	public Sprite[] bingoType;
	GameObject bingoAnim;
	GameObject bonusBingoAnim;
	GameObject bingoCelebrationObject;

	/// <summary>
	/// Static, so it is shared by every instance; the triple branch sets it and the bonus animation
	/// clears it.
	/// </summary>
	private static bool isBonus;

	 void Start () {
		// The children of BingoCelebration are taken by position, so their order (0, 1, 2) must
		// match these three fields.
		bingoCelebrationObject = GameObject.Find ("BingoCelebration").transform.GetChild (0).gameObject;
		bingoAnim = GameObject.Find ("BingoCelebration").transform.GetChild (1).gameObject;
		bonusBingoAnim = GameObject.Find ("BingoCelebration").transform.GetChild (2).gameObject;
		// The pop-up images stay hidden until a celebration enables them.
		bingoAnim.GetComponent<Image>().enabled = false;
		bonusBingoAnim.GetComponent<Image> ().enabled = false;
	}

	public void CalculateBingoCount(int count){

		Debug.Log (" CalculateBingoCount ^^^^^^^^^^^^^^^^^^^^^^^^^^ ");
		if (GameControllerScript.gameController.multiPlayerGame) {
			finalBingoCount = count;
		} else {
			finalBingoCount = finalBingoCount + count;
		}
		StartCelebration ();
	}

	void StartCelebration(){
		StartCoroutine (PlayCelebrationAnimation ());
	}

	IEnumerator PlayCelebrationAnimation(){
		Debug.Log ("BINGO TYPE COUNT  " + this.finalBingoCount);

		// Every count other than 1, 2 or 3, including 0, falls to the last branch and uses sprite
		// 3.
		if (finalBingoCount == 1) {

			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_Bingo, 4, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,  GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,GlobalVariables.variableReference.cardPlayed,GameControllerScript.gameController.CardsPlayed.ToString(),null,null,null,null,null,null,null,null);

			bingoAnim.GetComponent<Image> ().sprite = bingoType [0];
		} else if (finalBingoCount == 2) {

			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_DoubleBingo, 4, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,  GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,GlobalVariables.variableReference.cardPlayed,GameControllerScript.gameController.CardsPlayed.ToString(),null,null,null,null,null,null,null,null);

			bingoAnim.GetComponent<Image> ().sprite = bingoType [1];
		} else if (finalBingoCount == 3) {

			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_TripleBingo, 4, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,  GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,GlobalVariables.variableReference.cardPlayed,GameControllerScript.gameController.CardsPlayed.ToString(),null,null,null,null,null,null,null,null);
			// A triple sends two events, the triple and the bonus, and arms isBonus for the
			// follow-up animation.
			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_BonousBingo, 4, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,  GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,GlobalVariables.variableReference.cardPlayed,GameControllerScript.gameController.CardsPlayed.ToString(),null,null,null,null,null,null,null,null);

			bingoAnim.GetComponent<Image> ().sprite = bingoType [2];
			isBonus = true;
		} else {

			MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_MegaBingo, 4, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,  GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,GlobalVariables.variableReference.cardPlayed,GameControllerScript.gameController.CardsPlayed.ToString(),null,null,null,null,null,null,null,null);

			bingoAnim.GetComponent<Image> ().sprite = bingoType [3];
		}
		Debug.Log("$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$ TEST $$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$$ ");
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.BingoCelebration);
			bingoCelebrationObject.GetComponent<Image> ().enabled = true;
			bingoCelebrationObject.GetComponent<Animator>().Play("SelectCardAnim");
			bingoAnim.GetComponent<Image> ().enabled = true;
			bingoAnim.GetComponent<Animator>().Play("CardPopUpAnim");
		// Waits two seconds so the bonus animation starts only after the card pop-up has played.
		yield return new WaitForSeconds (2f);
		PlayBonusBingoAnimation ();
	}
	/// <summary>
	/// Does nothing unless a triple armed isBonus. It clears the flag so that a second call does
	/// not replay the bonus.
	/// </summary>
	public void PlayBonusBingoAnimation(){
		if (isBonus) {
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.BingoCelebration);
			bonusBingoAnim.GetComponent<Image> ().enabled = true;
			bonusBingoAnim.GetComponent<Animator> ().Play ("BonusBingoAnim");
			isBonus = false;
		}
	}


	void GameOverWinStatus(){
		GameObject g = GameObject.Find ("GamePlay");
		g.GetComponent<MPSceneReferenceScript> ().GameOverWindow (MPSceneReferenceScript.MultiplayerWinningScenario.GameWon);

	}

	void GameOverLoseStatus(){
		GameObject g = GameObject.Find ("GamePlay");
		g.GetComponent<MPSceneReferenceScript> ().GameOverWindow (MPSceneReferenceScript.MultiplayerWinningScenario.YouLost);

	}

	/// <summary>
	/// Shows the opponent's win. The count is overwritten here whatever the mode. The two-second
	/// Invoke delay matches the coroutine's wait, so the lose window opens together with the bonus
	/// step.
	/// </summary>
	public void ShowingBingoCelebrationToOpponentPlayer(int count,string _patternBarName){
		finalBingoCount = count;
		EnableBingoPatternBar (_patternBarName);
		StartCelebration ();
		Invoke("GameOverLoseStatus",2f);
	}

	/// <summary>
	/// Builds the path OppCardParent/OpponentCardBingoCard/&lt;patternBar&gt;, which matches the
	/// opponent card name set by InstantiateOpponentBingoWindow, so the bar must be a child of that
	/// card.
	/// </summary>
	void EnableBingoPatternBar(string patternBar){
		string cardParentName="OppCardParent";
		string opponentCardName="OpponentCardBingoCard";
		string opponentCardPath=cardParentName+"/"+opponentCardName;

		string patternBarPath = opponentCardPath + "/" + patternBar;
		GameObject patternBarObject = GameObject.Find (patternBarPath);
		patternBarObject.GetComponent<Image> ().enabled = true;
	}



}
