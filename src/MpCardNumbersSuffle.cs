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
                int Row = Random.Range(0, MpBingoCardArrayGenerator.rowsOfSourceArray);
                int Column = Random.Range(0, MpBingoCardArrayGenerator.columnsOfSourceArray);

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
            int A = Random.Range(i, MpBingoCardArrayGenerator.columnsOfSourceArray);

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
