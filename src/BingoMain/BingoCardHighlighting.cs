using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using General;

namespace BingoMain{
	public class BingoCardHighlighting : MonoBehaviour {

		private static int indexOfTheArray=0;
		private static int[] BallGeneratedArray = new int[75];
		private static int theBallGenerated;
		GameObject MatchedLine;
		MatchedLineCrossing offlineMatchingScript;
		MpPatternMatching multiplayerMatchingScript;
		string automaticButtonDaub;
		ArrayList clickedButtons;
		ArrayList OpponentUserclickedButtons;

		void Start () {
			clickedButtons = new ArrayList ();
			OpponentUserclickedButtons = new ArrayList ();
			if (GameControllerScript.gameController.multiPlayerGame) {
				MatchedLine = GameObject.FindGameObjectWithTag ("MatchedLine"); //for calling matched script
				multiplayerMatchingScript = MatchedLine.GetComponent<MpPatternMatching> (); //getting the component of matching script
			} else {
				MatchedLine = GameObject.FindGameObjectWithTag ("MatchedLine"); //for calling matched script
				offlineMatchingScript = MatchedLine.GetComponent<MatchedLineCrossing> (); //getting the component of matching script
			}
		}

		//To reassign the values of static variables while restarting the game
		public static void CallingFromRestartToNumberhighlighting(){
			theBallGenerated=0;
			indexOfTheArray = 0;

			GameControllerScript.gameController.listOne.Clear();
			GameControllerScript.gameController.nonBingoCardNumbers.Clear();
			GameControllerScript.gameController.container.Clear();

		}

		public void GeneratedNumber(int receivedNumber){

			theBallGenerated = receivedNumber;
			BallGeneratedArray [indexOfTheArray] = theBallGenerated;
			indexOfTheArray++;


		}

		//to recieve the Gameobject that is clicked
		public void ToKnowClick(Button TheButtonClicked){//when button is pressed

			string TheButtonClickedString = TheButtonClicked.name;// used to get the name of the button and store it in a variable
			string TheButtonClickedParentName = TheButtonClicked.transform.parent.name;// used to get the name of the parent of the button and store it in a variable
			//getting  the buttons that are clicked using GameObject.Find with the path of the parent name of the buttonbelongs to and button name
			GameObject TheButtonFound = GameObject.Find(TheButtonClickedParentName + "/" + TheButtonClickedString);//Find function is used to find the GameObject with the chose name
			string TheTextInsideClickedButton = TheButtonFound.GetComponentInChildren<Text> ().text;//getting the text from the clicked button


			Animator anim = (TheButtonFound.transform.GetChild (1).GetComponent<Animator>());
			anim.enabled = false;

			Component[] TextComponent = TheButtonFound.GetComponentsInChildren (typeof(Text));
			int CurrentClickButton = int.Parse (TheTextInsideClickedButton);
			for(int j=0;j<indexOfTheArray;j++)
			{
				if (CurrentClickButton == BallGeneratedArray [j]) {
					clickedButtons.Add (TheButtonFound.name);

					if(GameControllerScript.gameController.multiPlayerGame && !MultiplayerManager.Instance.isRandomPlayerMode){
						MultiplayerManager.Instance.SendDaubInformation(TheButtonClickedString);
					}
						
					GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.CardNumSelect);

					if (clickedButtons.Count > 1) {
						GameObject.Find (clickedButtons [clickedButtons.Count - 2].ToString() + "/HighLight").GetComponent<Animator> ().Play ("BombIdle");
					}

					GameObject.Find (TheButtonClickedString + "/HighLight").GetComponent<Image> ().enabled = true;
					GameObject.Find (TheButtonClickedString + "/HighLight").GetComponent<Animator> ().Play ("BombAnim");

						TheButtonFound.GetComponent<Button> ().interactable = false;//Used to make the interactable property of buttons component in UI to off,which helps to disable clicking the button again

					foreach (Text textColor in TextComponent) {
						textColor.enabled = false;//Used to disable the text component which is used to make the text pressed color to blank 
					}

					if (GameControllerScript.gameController.multiPlayerGame) {
						multiplayerMatchingScript.GettingButtonNameAndItsParent (TheButtonClickedString,TheButtonClickedParentName);
					} else {
						offlineMatchingScript.GettingButtonNameAndItsParent (TheButtonClickedString,TheButtonClickedParentName);
					}

				}
			}

		}

		public void OppPlayerDaub(string btn){

			string cardParentName="OppCardParent";
			string opponentCardName="OpponentCardBingoCard";
			string opponentCardPath=cardParentName+"/"+opponentCardName;

			string opponentButtonName = "Opp" + btn;

			string opponentButtonPath=opponentCardPath+"/"+opponentButtonName;

			GameObject opponentButton = GameObject.Find (opponentButtonPath);

			GameObject.Find(opponentButtonPath+"/OppHighLight").GetComponent<Image>().enabled = true;
			GameObject.Find(opponentButtonPath+"/OppHighLight").GetComponent<Animator>().Play("BombAnim");

			opponentButton.GetComponentInChildren<Text> ().enabled = false;

		}

		public void SimulationPlayerAutomaticDaub(int numOnBall){

			foreach(int ele in GameControllerScript.gameController.opponentPlayerCardList){
				if(ele == numOnBall){

					string opponentCardName="OpponentCardBingoCard";

					GameObject opponentCard = GameObject.Find (opponentCardName);


					Component[] AllChild = opponentCard.GetComponentsInChildren (typeof(Button));

					foreach(Component child in AllChild){
						if(child.GetComponentInChildren<Text>().text == numOnBall.ToString()){

							if(child.name != "Button38"){

								OpponentUserclickedButtons.Add (child.name);

								if (OpponentUserclickedButtons.Count > 1) {
									Debug.Log (OpponentUserclickedButtons [OpponentUserclickedButtons.Count - 2].ToString() + "OppHighLight");
									GameObject.Find (OpponentUserclickedButtons [OpponentUserclickedButtons.Count - 2].ToString() + "/OppHighLight").GetComponent<Animator> ().Play ("BarrelIdle");
								}

								GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.MpOpponentDaubAudio);
								child.transform.GetChild (0).GetComponent<Image>().enabled = true;
								child.transform.GetChild (0).GetComponent<Animator> ().Play ("BombAnim");

								child.transform.GetChild(1).GetComponentInChildren<Text>().enabled = false;
								automaticButtonDaub = child.name;
							}
						}
					}

					GameObject mp = GameObject.FindGameObjectWithTag ("MatchedLine"); //for calling matched script
					MpPatternMatching matchScript = mp.GetComponent<MpPatternMatching> ();
					matchScript.GettingButtonNameAndItsParent (automaticButtonDaub,opponentCardName);
				}

			}

		}

	}

}
