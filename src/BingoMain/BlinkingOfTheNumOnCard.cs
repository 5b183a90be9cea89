/*
 * Makes a drawn ball's number blink on every card button showing it, by enabling the Animator on
 * the button's second child and loading the BingoBallController-independent BlinkingOfNumber
 * controller from Resources. In single player it checks each card from BingoCard0 to
 * BingoCard(numberOfCardsGenerated-1) against that card's flattened numbers. In multiplayer it
 * checks only BingoCard0 against multiPlayerMyCardList. BingoCardHighlighting.ToKnowClick turns
 * the same Animator off when the number is daubed.
 */
using UnityEngine;
using UnityEngine.UI;
using General;

namespace BingoMain{
	public class BlinkingOfTheNumOnCard :MonoBehaviour  {

		/// <summary>
		/// Kept as text because it is compared with button Text strings; it is parsed back to an
		/// int for the array checks.
		/// </summary>
		string numberOnTheBall;

		public void GeneratedBall(int numberGenerated){
			numberOnTheBall = numberGenerated.ToString ();

			if (GameControllerScript.gameController.multiPlayerGame) {
				BlinkingTextOnMultiplayerCard ();
			} else {
				BlinkingTextOnCard ();
			}
		}
		public void BlinkingTextOnCard(){
			// Relies on cards being named BingoCard0, BingoCard1 and so on, in the same order as
			// numberOfCardsGenerated counts them.
			for (int j = 0; j < Cards.numberOfCardsGenerated; j++) {
				
				GameObject CallBingoCard = GameObject.Find("BingoCard" + j);
				int[] CardsArray = CallBingoCard.GetComponent<GeneratingBingoCards>().NumbersOfCardIn1DArray;
				int CurrentBallNumber = int.Parse(numberOnTheBall);

				foreach(int element in CardsArray){
					if(element==CurrentBallNumber){
						Component[] AllChild = CallBingoCard.GetComponentsInChildren(typeof(Button));
						foreach(Component child in AllChild){
							// Matching is done on the button text, not on position, so whatever
							// text each button shows decides which one blinks.
							if(child.GetComponentInChildren<Text>().text==numberOnTheBall){

								GameObject buttonObject = GameObject.Find ("BingoCard"+j+"/"+child.name);

								// Child index 1 holds the number whose Animator blinks; a
								// different child order would animate the wrong object.
								GameObject numberObject = buttonObject.transform.GetChild (1).gameObject;
								Animator anim = numberObject.GetComponent<Animator> ();

								anim.enabled = true;

								anim.runtimeAnimatorController = Resources.Load ("BlinkingOfNumber") as RuntimeAnimatorController;

							}
						}
					}
				}
			}

		}

		public void BlinkingTextOnMultiplayerCard(){
			// Multiplayer has a single own card, named BingoCard0.
			int j = 0;
			GameObject CallBingoCard = GameObject.Find("BingoCard" + j);

			int[] CardsArray;

			CardsArray = GameControllerScript.gameController.multiPlayerMyCardList.ToArray();

			int CurrentBallNumber = int.Parse(numberOnTheBall);

			if (MultiplayerManager.Instance.isRandomPlayerMode) {
			}

			foreach(int element in CardsArray){
				if(element==CurrentBallNumber){
					Component[] AllChild = CallBingoCard.GetComponentsInChildren(typeof(Button));
					foreach(Component child in AllChild){
						if(child.GetComponentInChildren<Text>().text==numberOnTheBall){

							Debug.Log("BLINKING CALLING");
							GameObject buttonObject = GameObject.Find ("BingoCard"+j+"/"+child.name);

							GameObject numberObject = buttonObject.transform.GetChild (1).gameObject;
							Animator anim =numberObject.GetComponent<Animator> ();

							anim.enabled = true;//True to enable the animation view in the game

							anim.runtimeAnimatorController = Resources.Load ("BlinkingOfNumber") as RuntimeAnimatorController;

						}
					}
				}
			}


		}
	}
}
