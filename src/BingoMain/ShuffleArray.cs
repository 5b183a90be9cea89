/*
 * Shuffles bingo card arrays in place with Unity's random generator, taking both loop bounds from
 * Cards' static dimensions rather than from the array lengths; the one-dimensional shuffle then
 * calls back into a new Cards instance.
 */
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
					int randomRows = UnityEngine.Random.Range(0, Cards.rowsOfSourceArray);
					int randomColumns = UnityEngine.Random.Range(0, Cards.columnsOfSourceArray);

                    T temp = sourceArray[randomRows, randomColumns];
					sourceArray[randomRows, randomColumns] = sourceArray[YAxis, XAxis];
					sourceArray[YAxis, XAxis] = temp;

				}
				 
			}

		}
        public static void shuffle1D<T>(T[] array)
        {			
			for (int XAxis = 0; XAxis < Cards.columnsOfSourceArray; XAxis++) {
				
				// Range excludes its upper bound, so each swap partner comes from the current
				// index through the last column.
				int randomColumns = UnityEngine.Random.Range(XAxis, Cards.columnsOfSourceArray);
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
