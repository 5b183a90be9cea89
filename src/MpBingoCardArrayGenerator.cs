/*
 * Builds a 5×5 bingo number grid and hands it to the multiplayer PlayerManager. InitializingArray
 * writes the numbers 1–75 into a 5×15 source array, row by row. As each row is filled it is copied
 * into a 15-slot buffer that is passed to MpCardNumbersShuffle. IndividualBingoColumn copies the
 * buffer's first five values into the next column of the 5×5 grid. PrintNumbersAsPerBingoColumn
 * sends that grid to one of two PlayerManager methods. All state is static and keeps counting, so
 * CallingFromRestartToCard must run before another card is built.
 */
using UnityEngine;
using UnityEngine.UI;
using General;

public class MpBingoCardArrayGenerator : MonoBehaviour
{
    public static int rowsOfSourceArray = 5;
    public static int columnsOfSourceArray = 15;
    /// <summary>
    /// The next value written into sourceArray. It keeps its value between builds until
    /// CallingFromRestartToCard sets it back to 1.
    /// </summary>
    public static int number = 1;

    public static int valueToCallBingoColumn;
    public static int columnOfInterchangingArray;

    /// <summary>
    /// Sized from the static dimensions when the type is first used: 5 rows of 15, one row per
    /// bingo column range.
    /// </summary>
    public static int[,] sourceArray = new int[rowsOfSourceArray, columnsOfSourceArray];
    private static int[] array = new int[columnsOfSourceArray];
    public static int[,] InterchangingArray = new int[rowsOfSourceArray, rowsOfSourceArray];

    void Start()
    {
        // The multiplayer ball and card lists are cleared each time this component starts.
        GameControllerScript.gameController.multiPlayerBallContainer.Clear();
        GameControllerScript.gameController.multiPlayerMyCardList.Clear();
        GameControllerScript.gameController.opponentPlayerCardList.Clear();

    }

    void Update()
    {
    }

    public void CreateBingoCardArray()
    {

        InitializingArray();

    }

    /// <summary>
    /// Resets the counters and reallocates every array, so the next InitializingArray starts from 1
    /// and copies each row again.
    /// </summary>
    public static void CallingFromRestartToCard()
    {
        Debug.Log("CallingFromRestartToCard");
        rowsOfSourceArray = 5;
        columnsOfSourceArray = 15;
        valueToCallBingoColumn = 0;
        columnOfInterchangingArray = 0;
        number = 1;

        InterchangingArray = new int[rowsOfSourceArray, rowsOfSourceArray];
        array = new int[columnsOfSourceArray];
        sourceArray = new int[rowsOfSourceArray, columnsOfSourceArray];


        GameControllerScript.gameController.listOne.Clear();
        GameControllerScript.gameController.nonBingoCardNumbers.Clear();
        GameControllerScript.gameController.container.Clear();
    }

    public void InitializingArray()
    {
        Debug.Log("InitializingArray KKKKKKKKKKKKKKKKKKKKKKKKKKK");
        for (int i = 0; i < rowsOfSourceArray; i++)
        {
            for (int j = 0; j < columnsOfSourceArray; j++)
            {
                sourceArray[i, j] = number;
                number++;
            }
            Debug.Log("********************************* STEP 2 ********************* Created Bongo Card Aray ");

            //Once every row is completed getting the row of an array after every iteration of first for loop.
            if (i == valueToCallBingoColumn)
            {
                // valueToCallBingoColumn rises together with i, so on a fresh build every row is
                // copied. Without a reset it is already 5 and no row is copied; number also
                // continues from 76.
                IndividualRowOfSourceArray();

                valueToCallBingoColumn++;
            }
        }

        MpCardNumbersShuffle.shuffle2D(sourceArray);
    }

    /// <summary>
    /// Getting individual column values of an array on interchanging array.
    /// </summary>

    public void IndividualBingoColumn()
    {
        Debug.Log("test ))))))))))))))))))))))))))))))))))))))) " + rowsOfSourceArray + "((((((((((((( " + columnOfInterchangingArray);
        for (int i = 0; i < rowsOfSourceArray; i++)
        {
            // Only the first five of the fifteen buffered values are used.
            // columnOfInterchangingArray must stay between 0 and 4, so a sixth call throws
            // IndexOutOfRangeException.
            InterchangingArray[i, columnOfInterchangingArray] = array[i];
        }
        columnOfInterchangingArray++;
    }

    public void IndividualRowOfSourceArray()
    {
        for (int i = 0; i < columnsOfSourceArray; i++)
        {
            array[i] = sourceArray[valueToCallBingoColumn, i];
        }

        MpCardNumbersShuffle.shuffle1D(array);
    }

    public void PrintNumbersAsPerBingoColumn()
    {
        Debug.Log(" MultiplayerManager.Instance.oppcardArrayCreation " + MultiplayerManager.Instance.oppcardArrayCreation);
        // The multiplayer manager's flag decides whether the grid goes to the simulated opponent's
        // card or to the player's own card. Either way, an object tagged
        // "MultiplayerGameController" must exist.
        if (MultiplayerManager.Instance.oppcardArrayCreation)
		{
			Debug.Log ("1111111111111111111111111111111111111111111111111111111111111111111111111111 ");
            GameObject playerControl = GameObject.FindGameObjectWithTag("MultiplayerGameController");
            playerControl.GetComponent<PlayerManager>().ReceivingNumberForSimulationPlayerCard(InterchangingArray);
        }
        else
        {
			Debug.Log ("222222222222222222222222222222222222222222222222222222222222222222222222222222 ");
            GameObject playerControl = GameObject.FindGameObjectWithTag("MultiplayerGameController");
            playerControl.GetComponent<PlayerManager>().ReceivingNumberForMuliplayerCard(InterchangingArray);
        }
    }
}
