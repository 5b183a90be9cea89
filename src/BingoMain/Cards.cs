using UnityEngine;
using General;

namespace BingoMain{
	public class Cards : MonoBehaviour {

		public class InsideCardsClass{
			public InsideCardsClass(){

				GeneratingBingoCards genBingoForRowsAndColums = new GeneratingBingoCards ();
				genBingoForRowsAndColums.InstantiateBingoWindow ();

				Cards NumCountOnTheCards = new Cards ();
				if (reassigningStaticVariables == 0) {
					NumCountOnTheCards.InitializingArray ();
					reassigningStaticVariables++;
				} else {
					valueToCallBingoColumn=0; 
					columnOfInterchangingArray=0;
					NumCountOnTheCards.InitializingArray (); 
				}

			}
		}


		public static int rowsOfSourceArray = 5;
		public static int columnsOfSourceArray = 15;
		public static int suffixOfBingoCardInCardsClass=0;
		public static int valueToCallBingoColumn;
		public static  int columnOfInterchangingArray;//To get the value of complete column and store it in another colunm in interchanging array
		public static int reassigningStaticVariables;
		int number=1;
		public static int [,] sourceArray=new int[rowsOfSourceArray,columnsOfSourceArray];
		static int [] array=new int[columnsOfSourceArray];
		public static int [,] InterchangingArray=new int[rowsOfSourceArray,rowsOfSourceArray];
		public static int numberOfCardsGenerated=0;

	

		//To reassign the values of static variables while restarting the game
		public static void CallingFromRestartToCard(){
			numberOfCardsGenerated=0;
			valueToCallBingoColumn=0;
			columnOfInterchangingArray=0;
			reassigningStaticVariables=0;
			suffixOfBingoCardInCardsClass=0;

			InterchangingArray=new int[rowsOfSourceArray,rowsOfSourceArray];
			array=new int[columnsOfSourceArray];
			sourceArray=new int[rowsOfSourceArray,columnsOfSourceArray];


			GameControllerScript.gameController.listOne.Clear ();
			GameControllerScript.gameController.nonBingoCardNumbers.Clear();
			GameControllerScript.gameController.container.Clear ();
		}


		public void InitializingArray(){
			Cards cardsClassObj=new Cards();
			for (int i=0;i<rowsOfSourceArray;i++)
			{ 
				for(int j=0;j<columnsOfSourceArray;j++) 
				{
					sourceArray[i,j]=cardsClassObj.number;//placing values in each row in the source array

					cardsClassObj.number++;

				}

				if(i==valueToCallBingoColumn){//To get the complete column of the source array in one dimensional array
					IndividualRowOfSourceArray ();
					valueToCallBingoColumn++;

				}
			}

			ShuffleArray.shuffle2D<int> (sourceArray);
			

		}

		public void IndividualRowOfSourceArray(){
			for(int i=0;i<columnsOfSourceArray;i++){
				array[i]=sourceArray[valueToCallBingoColumn,i];
			}

			ShuffleArray.shuffle1D<int> (array);
		}

		public void IndividualBingoColumn(){//To get the complete column of the source array in one dimensional array and store it in another colunm in interchanging array
			for(int i=0;i<rowsOfSourceArray;i++){
				InterchangingArray[i,columnOfInterchangingArray]=array[i];
			}

			columnOfInterchangingArray++;//After returning back to the function, it increments every time 
		}


		public void PrintCards(){

				numberOfCardsGenerated=numberOfCardsGenerated+1;

				GameObject callReceivingNum = GameObject.Find("BingoCard"+ suffixOfBingoCardInCardsClass);//To get the GameObject name for sending the created numbers
				suffixOfBingoCardInCardsClass++;//to get the propper ofject name for sending the values in bingo card class
				callReceivingNum.GetComponent<GeneratingBingoCards>().ReceivingNumberFromCardsClass(InterchangingArray);//To send the numbers that are to instantiate in the btns of buttons
		}


		}
}
