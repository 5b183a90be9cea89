/*
 * Builds bingo card UI by cloning a template object, naming it and its buttons, and writing
 * numbers into the button texts. For single player, Cards.PrintCards passes a 5x5 grid to
 * ReceivingNumberFromCardsClass. That method flattens the grid, merges it into the controller's
 * listOne, recomputes nonBingoCardNumbers, and fills the buttons in child order. Static counters
 * shared by all instances keep card names, button names and x positions running across cards.
 * Multiplayer and opponent cards are filled directly from supplied lists.
 */
using UnityEngine;
using UnityEngine.UI;
using BingoMain;
using System.Collections.Generic;
using System.Linq;
using General;

namespace BingoMain{
	public class GeneratingBingoCards : MonoBehaviour {
		/// <summary>
		/// Walks the number source while the buttons are filled, and is reset to 0 after each fill.
		/// </summary>
		int resetForBingoCard=0;
		public static int suffixOfBingoCardInGeneratingBingoCardsClass;
		/// <summary>
		/// In single player, Start sets this to 0 and each new card adds 240, giving x positions 0,
		/// 240 and 480.
		/// </summary>
		public static float nextCardPositionX=-120f;
		static float dotxPos = -50f; 
		public int[] NumbersOfCardIn1DArray=new int[25];
		/// <summary>
		/// Static, so button names continue across cards: with 25 buttons per card, the first card
		/// gets Button1 to Button25 and the second starts at Button26.
		/// </summary>
		static int buttonIndex;
		private int indexFor1DArray;
		public List<int> oppListData = new List<int> ();

		void Start () {
			suffixOfBingoCardInGeneratingBingoCardsClass=0;
			nextCardPositionX=0; 
			buttonIndex = 0;

		}


		//It is used to recieve the in the array gets from the cards class, an indivitual card
		public void ReceivingNumberFromCardsClass(int [,] NumbersOnCards){
		
			// Flattens row by row, so grid cell [i,j] goes to index i*5+j; for example [1,2] goes
			// to 7.
			for(int i=0;i<5;i++){
				for(int j=0;j<5;j++){
					NumbersOfCardIn1DArray[indexFor1DArray]=NumbersOnCards[i,j];//To reveive the numbers from the 2 dimensional array of cards and store it in one dimensional array
					indexFor1DArray++;
				}
			}

			// The controller's lists are updated before the buttons get their text.
			GetNumbersFromBingoCard (NumbersOfCardIn1DArray);
			if (GameControllerScript.gameController.multiPlayerGame) {
				OpponentCardList (NumbersOfCardIn1DArray);
			}

			// Button k gets NumbersOfCardIn1DArray[k] in GetComponentsInChildren order, so a card
			// may have at most 25 buttons.
			Component[] AllChild = this.gameObject.GetComponentsInChildren(typeof(Button));
			foreach(Component child in AllChild){
				string convertToString= NumbersOfCardIn1DArray[resetForBingoCard].ToString();
				child.GetComponentInChildren<Text>().text=convertToString;
				resetForBingoCard++;
			}

			indexFor1DArray=0;
			resetForBingoCard=0;

			// This counter names the cards BingoCard0, BingoCard1 and so on, and Cards.PrintCards
			// looks cards up by the same sequence.
			suffixOfBingoCardInGeneratingBingoCardsClass++;
		}

		public void InstantiateBingoWindow(){
			
			if(GameControllerScript.gameController.multiPlayerGame){

				// The multiplayer card sits at the MultiplayerCard position, and
				// multiPlayerMyCardList needs at least one entry per button.
				GameObject card = Instantiate (GameObject.Find ("BingoSampleCard"));
				card.name = "BingoCard" + suffixOfBingoCardInGeneratingBingoCardsClass;
				Transform cardParent = GameObject.Find ("MultiplayerCard").GetComponent<RectTransform> ();
				card.transform.SetParent(cardParent,false);
				card.transform.GetComponent<RectTransform>().position = GameObject.Find ("MultiplayerCard").GetComponent<RectTransform>().position;

				Component[] AllChild = card.GetComponentsInChildren(typeof(Button));

				foreach(Component child in AllChild){
					child.name = "Button" + ++buttonIndex;
				}

				foreach(Component child in AllChild){
					string convertToString = GameControllerScript.gameController.multiPlayerMyCardList[resetForBingoCard].ToString();
					child.GetComponentInChildren<Text>().text = convertToString;
					resetForBingoCard++;
				}

				resetForBingoCard = 0;
			}

			else{

				GameObject card=Instantiate(GameObject.Find("BingoSampleCard"));
				dotxPos += 30f; 
				card.name="BingoCard"+suffixOfBingoCardInGeneratingBingoCardsClass;


				// Single-player cards go under the object tagged ScrollContainer and are spaced by
				// nextCardPositionX.
				card.transform.SetParent(GameObject.FindGameObjectWithTag("ScrollContainer").GetComponent<RectTransform>(),false);
				card.GetComponent<RectTransform>().anchoredPosition=new Vector2(nextCardPositionX,0f);
				nextCardPositionX=nextCardPositionX+240f;

				Component[] AllChild = card.GetComponentsInChildren(typeof(Button));

				foreach(Component child in AllChild){
					child.name = "Button" + ++buttonIndex;
				}
			}

		}

		public void InstantiateOpponentBingoWindow(List<int> noList){



			// The fixed name OpponentCardBingoCard is the one that the pattern bar and opponent
			// daub lookups search for. Buttons are renamed only in random-player mode, and their
			// numbers continue the shared buttonIndex.
			GameObject card = Instantiate (GameObject.Find ("OpponentCardWindow"));
			card.name = "OpponentCardBingoCard";
			Transform cardParent = GameObject.Find ("OppCardParent").GetComponent<RectTransform> ();
			card.transform.SetParent(cardParent,false);
			card.transform.GetComponent<RectTransform>().position = GameObject.Find ("OppCardParent").GetComponent<RectTransform>().position;
			Component[] AllChild = card.GetComponentsInChildren(typeof(Button));
			foreach(Component child in AllChild){
				string convertToString= noList[resetForBingoCard].ToString();
				child.GetComponentInChildren<Text>().text=convertToString;
				resetForBingoCard++;
			}
			if(MultiplayerManager.Instance.isRandomPlayerMode){
				foreach(Component child in AllChild){
					child.name = "Button" + ++buttonIndex;
				}
			}else{
				Debug.Log("NON Battle here$$$$$$$$$$$$$$$$$$$$$$ ");
			}
			resetForBingoCard = 0;
		}

		public void OpponentCardList(int [] cardData){
			// Appends each card's 25 numbers, so several calls build up one list.
			oppListData.AddRange (cardData);
		}

		/// <summary>
		/// Merges the card's numbers into listOne, shuffles it and removes duplicates.
		/// nonBingoCardNumbers then becomes listTwo minus listOne, shuffled. For example, listTwo
		/// {1,2,3,4,5} and listOne {2,4} give {1,3,5} in random order.
		/// </summary>
		public void GetNumbersFromBingoCard(int [] cardNumbers){
			GameControllerScript.gameController.listOne.AddRange (cardNumbers);
			GameControllerScript.gameController.listOne = ShuffleList (GameControllerScript.gameController.listOne);
			GameControllerScript.gameController.listOne = GameControllerScript.gameController.listOne.Distinct().ToList();
			GameControllerScript.gameController.nonBingoCardNumbers = GameControllerScript.gameController.listTwo.Except (GameControllerScript.gameController.listOne).ToList();
			GameControllerScript.gameController.nonBingoCardNumbers = ShuffleList (GameControllerScript.gameController.nonBingoCardNumbers);
		}

		/// <summary>
		/// Empties the list it is given, which is why the callers assign the returned list back to
		/// the same field.
		/// </summary>
		private List<E> ShuffleList<E>(List<E> inputList)//For Shuffling the list of ball's individual number
		{
			List<E> randomList = new List<E>();      
			System.Random r = new System.Random();
			int randomIndex = 0;
			while (inputList.Count > 0)
			{
				randomIndex = r.Next(0, inputList.Count);
				randomList.Add(inputList[randomIndex]);
				inputList.RemoveAt(randomIndex);
			}
			return randomList;
		}
	}
}
