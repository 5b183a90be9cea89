using UnityEngine;
using UnityEngine.UI;
using General;

public class MpCardNumbersSuffle : MonoBehaviour {
    #region suffle2D

    void Start()
    {
    }
    public static void shuffle2D<T>(T[,] sourceArray)
    {
        for (int i = 0; i < MpBingoCardArrayGenerator.rowsOfSourceArray; i++)
        {
            for (int j = 0; j < MpBingoCardArrayGenerator.columnsOfSourceArray; j++)
            {
                int Row = (int)(Random.value * (MpBingoCardArrayGenerator.rowsOfSourceArray - 1));
                int Column = (int)(Random.value * (MpBingoCardArrayGenerator.columnsOfSourceArray - 1));

                T temp = sourceArray[Row, Column];
                sourceArray[Row, Column] = sourceArray[i, j];
                sourceArray[i, j] = temp;
            }
        }
    }
    #endregion

    public static void shuffle1D<T>(T[] array)
    {
        for (int i = 0; i < MpBingoCardArrayGenerator.columnsOfSourceArray; i++)
        {
            int A = (int)(Random.value * (MpBingoCardArrayGenerator.rowsOfSourceArray + 2));

            T temp = array[A];
            array[A] = array[i];
            array[i] = temp;
        }
        Debug.Log("********************************* STEP 3 ********************* Shuffle Card Array ");

        MpBingoCardArrayGenerator mpBingoCardArrayGenerator = new MpBingoCardArrayGenerator();
        mpBingoCardArrayGenerator.IndividualBingoColumn();


        //Once Gets 5 columns of arrays pass the 5 columns to calling bingo ball.

        if (MpBingoCardArrayGenerator.valueToCallBingoColumn == 4)
        {
            mpBingoCardArrayGenerator.PrintNumbersAsPerBingoColumn();
        }
    }
}
