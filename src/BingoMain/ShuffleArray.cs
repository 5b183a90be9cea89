using UnityEngine;
using System;
namespace BingoMain
{
	public class ShuffleArray {
		
		public static void shuffle2D <T>(T[,] sourceArray)
		{
			for (int YAxis = 0; YAxis < Cards.rowsOfSourceArray; YAxis++) {
			
				for(int XAxis = 0; XAxis < Cards.columnsOfSourceArray; XAxis++)
				{
					int randomRows = (int)(UnityEngine.Random.value * (Cards.rowsOfSourceArray-1));
					int randomColumns = (int)(UnityEngine.Random.value * (Cards.columnsOfSourceArray-1));

                    T temp = sourceArray[randomRows, randomColumns];
					sourceArray[randomRows, randomColumns] = sourceArray[YAxis, XAxis];
					sourceArray[YAxis, XAxis] = temp;

				}
				 
			}

		}
        public static void shuffle1D<T>(T[] array)
        {			
			for (int XAxis = 0; XAxis < Cards.columnsOfSourceArray; XAxis++) {
				
				int randomColumns = (int)(UnityEngine.Random.value * (Cards.rowsOfSourceArray+2));
				T temp = array[randomColumns];
				array[randomColumns] = array[XAxis];
				array[XAxis] = temp;
			}
			Cards bingoClass = new Cards();
			bingoClass.IndividualBingoColumn();
			if (Cards.valueToCallBingoColumn == 4) {
				bingoClass.PrintCards();
			}

		}
	}

}
