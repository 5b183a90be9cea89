/*
 * Shuffles bingo card arrays in place with Unity's Random. Both loops are bounded by the row and
 * column counts held as statics in MpBingoCardArrayGenerator, not by the array's own size, so each
 * array needs at least that many rows and columns. After shuffling, shuffle1D drives the generator
 * onward: it calls IndividualBingoColumn on a new generator, and once valueToCallBingoColumn is 4
 * it calls PrintNumbersAsPerBingoColumn.
 */
using UnityEngine;
using UnityEngine.UI;
using General;

public class MpCardNumbersShuffle : MonoBehaviour {
    #region shuffle2D

    void Start()
    {
    }
    /// <summary>
    /// Swaps each cell with a cell chosen anywhere in the array.
    /// </summary>
    public static void shuffle2D<T>(T[,] sourceArray)
    {
        for (int i = 0; i < MpBingoCardArrayGenerator.rowsOfSourceArray; i++)
        {
            for (int j = 0; j < MpBingoCardArrayGenerator.columnsOfSourceArray; j++)
            {
                int randomRow = Random.Range(0, MpBingoCardArrayGenerator.rowsOfSourceArray);
                int randomColumn = Random.Range(0, MpBingoCardArrayGenerator.columnsOfSourceArray);

                T temp = sourceArray[randomRow, randomColumn];
                sourceArray[randomRow, randomColumn] = sourceArray[i, j];
                sourceArray[i, j] = temp;
            }
        }
    }
    #endregion

    public static void shuffle1D<T>(T[] array)
    {
        for (int i = 0; i < MpBingoCardArrayGenerator.columnsOfSourceArray; i++)
        {
            // The index is drawn from i to the end, so earlier slots stay fixed.
            int randomColumn = Random.Range(i, MpBingoCardArrayGenerator.columnsOfSourceArray);

            T temp = array[randomColumn];
            array[randomColumn] = array[i];
            array[i] = temp;
        }
        Debug.Log("********************************* STEP 3 ********************* Shuffle Card Array ");

        // Progress is kept in the generator's statics, so a fresh instance continues it.
        MpBingoCardArrayGenerator mpBingoCardArrayGenerator = new MpBingoCardArrayGenerator();
        mpBingoCardArrayGenerator.IndividualBingoColumn();


        //Once Gets 5 columns of arrays pass the 5 columns to calling bingo ball.

        if (MpBingoCardArrayGenerator.valueToCallBingoColumn == 4)
        {
            mpBingoCardArrayGenerator.PrintNumbersAsPerBingoColumn();
        }
    }
}
