/*
 * Detects completed bingo lines on the player's and the opponent's 5x5 card as buttons are
 * pressed, and reacts to each one. GettingButtonNameAndItsParent records the pressed button in one
 * shared list and maps the card to a number offset of 0 or 25. For the pattern type held by the
 * game controller, it then calls each line checker whose row, column, diagonal or corner set
 * contains that button. Each checker walks the list with nested loops. On a full line it counts
 * the bingo, logs an analytics event, updates the card's counter and shows the line's bar; in
 * multiplayer it then either ends the match through FindingBattleWin or sends the win to the other
 * player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MpPatternMatching : MonoBehaviour
{

    public GameObject bingoCelebrationObject;

    public GameObject bingoAnim, bonusBingoAnim;



    public Sprite[] bingoType;


    public GameObject player1Character, player2Character;

    static bool isBonus;
    /// <summary>
    /// Static, so one count is shared by every instance; Start resets it to zero, and each checker
    /// adds one per completed line it finds.
    /// </summary>
    public static int bingoCount;


    /// <summary>
    /// Scratch values set by GettingButtonNameAndItsParent just before each checker call.
    /// varyingSuffixOfButton is 0 for BingoCard0 and 25 for OpponentCardBingoCard, so the names
    /// checked are Button1 to Button25 on one card and Button26 to Button50 on the other.
    /// </summary>
    int buttonSuffixOfRows, buttonSuffixOfColumns, buttonSuffixOfRightCross, buttonSuffixOfLeftCross, buttonSuffixOfCorners, lineCross, varyingSuffixOfButton;
    string patternType;

    /// <summary>
    /// Names of every pressed button on both cards, in press order. Nothing in this class removes
    /// entries, and the checkers only test whether a name is present, so repeated names do not
    /// change a result.
    /// </summary>
    ArrayList PressedButtonsOfBingoCard = new ArrayList();

    /// <summary>
    /// Set by FindingBattleWin, so in random-player mode only the first completed line starts the
    /// outcome screen; Start clears it.
    /// </summary>
    bool isBingo;


    // Use this for initialization
    void Start()
    {
        // Resets the bingo state, hides both bingo animation images and puts both characters into
        // their idle animation.
        isBingo = false;
        bingoCount = 0;
        bingoAnim.GetComponent<Image>().enabled = false;
        bonusBingoAnim.GetComponent<Image>().enabled = false;
        player1Character.GetComponent<Animator>().Play("Player1CharacterIdle");
        player2Character.GetComponent<Animator>().Play("Player2CharacterIdle");
    }


    /// <summary>
    /// buttonClicked is the pressed button's name and buttonParent the card object's name. The
    /// offset is set only for BingoCard0 and OpponentCardBingoCard; any other parent keeps the
    /// offset from the previous call.
    /// </summary>
    public void GettingButtonNameAndItsParent(string buttonClicked, string buttonParent)
    {
        Debug.Log("Calling multiplayer method=============");
        // The press is stored before any check runs, so a line completed by this very press is
        // found.
        PressedButtonsOfBingoCard.Add(buttonClicked);



        // Read on every call, so the pattern that applies is whatever the game controller holds at
        // the moment of the press. A value other than the two handled strings stores the press and
        // checks nothing.
        patternType = General.GameControllerScript.gameController.mutiplayerRandomType;


        switch (buttonParent)
        {
            case "BingoCard0":
                varyingSuffixOfButton = 0;
                break;

            case "OpponentCardBingoCard":
                varyingSuffixOfButton = 25;
                break;

        }
        // The centre cell (13, or 38 on the opponent's card) is added as pressed on every call.
        // Rows, columns and diagonals through it therefore need only four presses; the corner
        // pattern does not use it.
        PressedButtonsOfBingoCard.Add("Button" + (13 + varyingSuffixOfButton));

        // A button lies in exactly one row and one column, so under this pattern exactly one row
        // checker and one column checker run per press.
        if (patternType == "Horizontal&Vertical")
        {
            Debug.Log("Horizontal Matching !!!!!!!!!!!!!!!!!!!! ");
            // Rows are five consecutive numbers. The block that matches fixes the row's first
            // number and its 1-based index, and the index names the HorizontalBar to show.
            // Example: Button8 on the player's card falls in 6 to 10, so the row start is 6 and
            // lineCross is 2; Button33 on the opponent's card gives start 31 with the same index.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (2 + varyingSuffixOfButton) || buttonClicked == "Button" + (3 + varyingSuffixOfButton) || buttonClicked == "Button" + (4 + varyingSuffixOfButton) || buttonClicked == "Button" + (5 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = 1 + varyingSuffixOfButton;
                lineCross = 1;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (6 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) || buttonClicked == "Button" + (8 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton) || buttonClicked == "Button" + (10 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = 6 + varyingSuffixOfButton;
                lineCross = 2;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (11 + varyingSuffixOfButton) || buttonClicked == "Button" + (12 + varyingSuffixOfButton) || buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (14 + varyingSuffixOfButton) || buttonClicked == "Button" + (15 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = 11 + varyingSuffixOfButton;
                lineCross = 3;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (16 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton) || buttonClicked == "Button" + (18 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton) || buttonClicked == "Button" + (20 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = 16 + varyingSuffixOfButton;
                lineCross = 4;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (21 + varyingSuffixOfButton) || buttonClicked == "Button" + (22 + varyingSuffixOfButton) || buttonClicked == "Button" + (23 + varyingSuffixOfButton) || buttonClicked == "Button" + (24 + varyingSuffixOfButton) || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = 21 + varyingSuffixOfButton;
                lineCross = 5;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            Debug.Log("Vertical Matching !!!!!!!!!!!!!!!!!!!! ");
            // Columns step by five. The column's first number is 1 to 5 plus the offset, and
            // lineCross is that column's index. Example: Button8 is in 3, 8, 13, 18, 23, so the
            // start is 3 and the bar is VerticalBar3.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (6 + varyingSuffixOfButton) || buttonClicked == "Button" + (11 + varyingSuffixOfButton) || buttonClicked == "Button" + (16 + varyingSuffixOfButton) || buttonClicked == "Button" + (21 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = 1 + varyingSuffixOfButton;
                lineCross = 1;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (2 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) || buttonClicked == "Button" + (12 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton) || buttonClicked == "Button" + (22 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = 2 + varyingSuffixOfButton;
                lineCross = 2;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (3 + varyingSuffixOfButton) || buttonClicked == "Button" + (8 + varyingSuffixOfButton) || buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (18 + varyingSuffixOfButton) || buttonClicked == "Button" + (23 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = 3 + varyingSuffixOfButton;
                lineCross = 3;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (4 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton) || buttonClicked == "Button" + (14 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton) || buttonClicked == "Button" + (24 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = 4 + varyingSuffixOfButton;
                lineCross = 4;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (10 + varyingSuffixOfButton) || buttonClicked == "Button" + (15 + varyingSuffixOfButton) || buttonClicked == "Button" + (20 + varyingSuffixOfButton) || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = 5 + varyingSuffixOfButton;
                lineCross = 5;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }
        }
        else if (patternType == "Diagonal&Corner")
        {
            Debug.Log("Diagonal Matching !!!!!!!!!!!!!!!!!!!! ");
            // The right diagonal is 1, 7, 13, 19, 25 plus the offset. The checker always starts
            // from the diagonal's first cell, whichever cell was pressed.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) || buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton) || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfRightCross = 1 + varyingSuffixOfButton;
                CompletelyHighlightedRightCross(buttonSuffixOfRightCross, buttonParent);
            }


            // The left diagonal is 5, 9, 13, 17, 21 plus the offset. Button13 lies on both
            // diagonals, so pressing it runs both checks.
            if (buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton) || buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton) || buttonClicked == "Button" + (21 + varyingSuffixOfButton))
            {
                buttonSuffixOfLeftCross = 5 + varyingSuffixOfButton;
                CompletelyHighlightedLeftCross(buttonSuffixOfLeftCross, buttonParent);
            }


            Debug.Log("Corner Matching !!!!!!!!!!!!!!!!!!!! ");
            // Corners are 1, 5, 21 and 25. A press on 1, 5, 21 or 25 can also have run a diagonal
            // check above in the same call.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (21 + varyingSuffixOfButton) || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfCorners = 1 + varyingSuffixOfButton;
                CompletelyHighlightedCorners(buttonSuffixOfCorners, buttonParent);
            }
        }
    }

    /// <summary>
    /// Checks the row starting at suffix by looking for five consecutive names in the pressed list,
    /// one nested loop per cell. suffix is advanced in place, which is why every level breaks after
    /// its first match: continuing an outer loop would compare later entries against the advanced
    /// number. Example: suffix 6 looks for Button6, then 7, 8, 9 and 10; if Button9 is missing the
    /// chain stops and nothing happens.
    /// </summary>
    void CompletelyHighlightedBingoCardRows(int suffix, int horizontalLineCross, string buttonParent) //HorizontalLines
    {
        string stringHorizontalLineCross = horizontalLineCross.ToString();

        foreach (string firstButton in PressedButtonsOfBingoCard)
        {
            if (firstButton == "Button" + suffix)
            {
                suffix = suffix + 1;

                foreach (string secondButton in PressedButtonsOfBingoCard)
                {
                    if (secondButton == "Button" + suffix)
                    {
                        suffix = suffix + 1;

                        foreach (string thirdButton in PressedButtonsOfBingoCard)
                        {
                            if (thirdButton == "Button" + suffix)
                            {
                                suffix = suffix + 1;

                                foreach (string fourthButton in PressedButtonsOfBingoCard)
                                {
                                    if (fourthButton == "Button" + suffix)
                                    {
                                        suffix = suffix + 1;

                                        foreach (string fifthButton in PressedButtonsOfBingoCard)
                                        {
                                            if (fifthButton == "Button" + suffix)
                                            {
                                                // The bar is found by a path under the card object,
                                                // for example BingoCard0/HorizontalBar2, so each
                                                // card needs its own bars with these names.
                                                GameObject RowGreenBar = GameObject.Find(buttonParent + "/HorizontalBar" + stringHorizontalLineCross);
                                                Debug.Log("NameOfTheGameObject" + RowGreenBar);
                                                // The count, the analytics event and the card
                                                // counter update all happen before the multiplayer
                                                // branch, whether or not the game is multiplayer.
                                                bingoCount++;

                                                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.row_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
                                                GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                // Passes one to the card's BingoCountOnEachCard
                                                // component; the static bingoCount above is tracked
                                                // separately.
                                                BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                                // In random-player mode the first completed line
                                                // ends the match locally through FindingBattleWin.
                                                // In the other mode, every completed line is sent
                                                // through SendBingoWinUpDate as true together with
                                                // the bar's name.
                                                if (General.GameControllerScript.gameController.multiPlayerGame == true)
                                                {
                                                    if (MultiplayerManager.Instance.isRandomPlayerMode == true)
                                                    {
                                                        if (isBingo == false)
                                                        {
                                                            FindingBattleWin(buttonParent);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        string horizontalLineNameCross = "HorizontalBar" + stringHorizontalLineCross;
                                                        MultiplayerManager.Instance.SendBingoWinUpDate(true, horizontalLineNameCross);
                                                    }

                                                }

                                                // The bar image is enabled last. FindingBattleWin
                                                // has only started its coroutine at this point, so
                                                // the bar is already showing during the three-second
                                                // wait.
                                                RowGreenBar.GetComponent<Image>().enabled = true;

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                // Outermost break: the search ends after the first occurrence of the starting
                // button, whether or not the rest of the line was found.
                break;
            }
        }
    }
    /// <summary>
    /// Same nested search as the row checker, but stepping by five so it walks down a column;
    /// suffix 3 tests Button3, 8, 13, 18 and 23. The bar is VerticalBar plus the column index under
    /// the card, and a completed column is handled the same way as a completed row.
    /// </summary>
    void CompletelyHighlightedBingoCardColumns(int suffix, int verticalLineCross, string buttonParent) //VerticalLines
    {
        string stringVerticalLineCross = verticalLineCross.ToString();
        foreach (string firstButton in PressedButtonsOfBingoCard)
        {
            if (firstButton == "Button" + suffix)
            {
                suffix += 5;

                foreach (string secondButton in PressedButtonsOfBingoCard)
                {
                    if (secondButton == "Button" + suffix)
                    {
                        suffix += 5;

                        foreach (string thirdButton in PressedButtonsOfBingoCard)
                        {
                            if (thirdButton == "Button" + suffix)
                            {
                                suffix += 5;

                                foreach (string fourthButton in PressedButtonsOfBingoCard)
                                {
                                    if (fourthButton == "Button" + suffix)
                                    {
                                        suffix += 5;

                                        foreach (string fifthButton in PressedButtonsOfBingoCard)
                                        {
                                            if (fifthButton == "Button" + suffix)
                                            {
                                                GameObject VerticalGreenBar = GameObject.Find(buttonParent + "/VerticalBar" + stringVerticalLineCross);
                                                bingoCount++;

                                                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.column_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
                                                GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                                if (General.GameControllerScript.gameController.multiPlayerGame == true)
                                                {
                                                    if (MultiplayerManager.Instance.isRandomPlayerMode == true)
                                                    {
                                                        if (isBingo == false)
                                                        {
                                                            FindingBattleWin(buttonParent);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        string verticalLineNameCross = "VerticalBar" + stringVerticalLineCross;
                                                        MultiplayerManager.Instance.SendBingoWinUpDate(true, verticalLineNameCross);
                                                    }

                                                }

                                                VerticalGreenBar.GetComponent<Image>().enabled = true;

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                break;
            }
        }


    }

    /// <summary>
    /// Walks the right diagonal in steps of six from its first cell: 1, 7, 13, 19, 25, or 26, 32,
    /// 38, 44, 50 on the opponent's card. A full match shows CrossBarRight and is handled like a
    /// row.
    /// </summary>
    void CompletelyHighlightedRightCross(int suffix, string buttonParent) //CrossRight
    {
        foreach (string firstButton in PressedButtonsOfBingoCard)
        {
            if (firstButton == "Button" + suffix)
            {
                suffix += 6;

                foreach (string secondButton in PressedButtonsOfBingoCard)
                {
                    if (secondButton == "Button" + suffix)
                    {
                        suffix += 6;

                        foreach (string thirdButton in PressedButtonsOfBingoCard)
                        {
                            if (thirdButton == "Button" + suffix)
                            {
                                suffix += 6;

                                foreach (string fourthButton in PressedButtonsOfBingoCard)
                                {
                                    if (fourthButton == "Button" + suffix)
                                    {
                                        suffix += 6;

                                        foreach (string fifthButton in PressedButtonsOfBingoCard)
                                        {
                                            if (fifthButton == "Button" + suffix)
                                            {
                                                GameObject RightdiagonalGreenBar = GameObject.Find(buttonParent + "/CrossBarRight");
                                                bingoCount++;

                                                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.rightCross_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
                                                GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                                if (General.GameControllerScript.gameController.multiPlayerGame == true)
                                                {
                                                    if (MultiplayerManager.Instance.isRandomPlayerMode == true)
                                                    {
                                                        if (isBingo == false)
                                                        {
                                                            FindingBattleWin(buttonParent);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        string rightCrossBarName = "CrossBarRight";
                                                        MultiplayerManager.Instance.SendBingoWinUpDate(true, rightCrossBarName);
                                                    }

                                                }

                                                RightdiagonalGreenBar.GetComponent<Image>().enabled = true;

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Walks the left diagonal in steps of four from its first cell: 5, 9, 13, 17, 21, or 30, 34,
    /// 38, 42, 46 on the opponent's card. A full match shows CrossBarLeft.
    /// </summary>
    void CompletelyHighlightedLeftCross(int suffix, string buttonParent) //CrossLeft
    {
        foreach (string firstButton in PressedButtonsOfBingoCard)
        {
            if (firstButton == "Button" + suffix)
            {
                suffix += 4;

                foreach (string secondButton in PressedButtonsOfBingoCard)
                {
                    if (secondButton == "Button" + suffix)
                    {
                        suffix += 4;

                        foreach (string thirdButton in PressedButtonsOfBingoCard)
                        {
                            if (thirdButton == "Button" + suffix)
                            {
                                suffix += 4;

                                foreach (string fourthButton in PressedButtonsOfBingoCard)
                                {
                                    if (fourthButton == "Button" + suffix)
                                    {
                                        suffix += 4;

                                        foreach (string fifthButton in PressedButtonsOfBingoCard)
                                        {
                                            if (fifthButton == "Button" + suffix)
                                            {
                                                GameObject LeftdiagonalGreenBar = GameObject.Find(buttonParent + "/CrossBarLeft");
                                                bingoCount++;
                                                MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.leftCross_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
                                                GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                                if (General.GameControllerScript.gameController.multiPlayerGame == true)
                                                {
                                                    if (MultiplayerManager.Instance.isRandomPlayerMode == true)
                                                    {
                                                        if (isBingo == false)
                                                        {
                                                            FindingBattleWin(buttonParent);
                                                        }

                                                    }
                                                    else
                                                    {
                                                        string leftCrossBarName = "CrossBarLeft";
                                                        MultiplayerManager.Instance.SendBingoWinUpDate(true, leftCrossBarName);
                                                    }

                                                }


                                                LeftdiagonalGreenBar.GetComponent<Image>().enabled = true;

                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Tests the four corners with uneven steps of +4, +16 and +4. From 1 that gives Button1, 5, 21
    /// and 25; from 26 it gives 26, 30, 46 and 50. Only four levels are nested, and the centre cell
    /// plays no part.
    /// </summary>
    void CompletelyHighlightedCorners(int suffix, string buttonParent) //4Corners
    {
        foreach (string firstButton in PressedButtonsOfBingoCard)
        {
            if (firstButton == "Button" + suffix)
            {
                suffix += 4;

                foreach (string secondButton in PressedButtonsOfBingoCard)
                {
                    if (secondButton == "Button" + suffix)
                    {
                        suffix += 16;

                        foreach (string thirdButton in PressedButtonsOfBingoCard)
                        {
                            if (thirdButton == "Button" + suffix)
                            {
                                suffix += 4;

                                foreach (string fourthButton in PressedButtonsOfBingoCard)
                                {
                                    if (fourthButton == "Button" + suffix)
                                    {
                                        // A full match shows the 4Corners object under the card,
                                        // and in the other multiplayer mode reports 4Corners as
                                        // the bar name.
                                        GameObject FourCornerCrossedOut = GameObject.Find(buttonParent + "/4Corners");
                                        bingoCount++;
                                        MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.corner_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
                                        GameObject BingoCountObject = GameObject.Find(buttonParent);
                                        Debug.Log("buttonParent object name " + BingoCountObject.name);
                                        BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                        if (General.GameControllerScript.gameController.multiPlayerGame == true)
                                        {
                                            if (MultiplayerManager.Instance.isRandomPlayerMode == true)
                                            {
                                                if (isBingo == false)
                                                {
                                                    FindingBattleWin(buttonParent);
                                                }

                                            }
                                            else
                                            {
                                                string cornerBingoName = "4Corners";
                                                MultiplayerManager.Instance.SendBingoWinUpDate(true, cornerBingoName);
                                            }

                                        }

                                        FourCornerCrossedOut.GetComponent<Image>().enabled = true;

                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
                break;
            }
        }
    }



    /// <summary>
    /// Marks the bingo as decided and pauses the game controller before the outcome screen; the
    /// flag keeps later lines in random-player mode from starting a second screen.
    /// </summary>
    public void FindingBattleWin(string parent)
    {

        isBingo = true;
        General.GameControllerScript.gameController.isPaused = true;

        // The outcome window appears only after the coroutine's delay, not during this call.
        StartCoroutine(MultiplayerWinningScreen(parent));




    }


    /// <summary>
    /// Plays the winner's character animation, waits three seconds of real time, then opens the
    /// game-over window on the GamePlay object. A line on OpponentCardBingoCard means the opponent
    /// won, so YouLost is shown; any other card name gives GameWon.
    /// </summary>
    IEnumerator MultiplayerWinningScreen(string parent)
    {

        if (parent == "OpponentCardBingoCard")
        {
            player2Character.GetComponent<Animator>().Play("Player2CharacterAnim");
        }
        else
        {
            player1Character.GetComponent<Animator>().Play("Player1CharacterAnim");
        }

        // WaitForSecondsRealtime ignores Time.timeScale, so the delay still runs out if the time
        // scale has been lowered or set to zero.
        yield return new WaitForSecondsRealtime(3);

        if (parent == "OpponentCardBingoCard")
        {

            GameObject MPScenerefObject = GameObject.Find("GamePlay");

            MPScenerefObject.GetComponent<MPSceneReferenceScript>().GameOverWindow(MPSceneReferenceScript.MultiplayerWinningScenario.YouLost);
        }
        else
        {
            GameObject MPScenerefObject = GameObject.Find("GamePlay");

            MPScenerefObject.GetComponent<MPSceneReferenceScript>().GameOverWindow(MPSceneReferenceScript.MultiplayerWinningScenario.GameWon);

        }

    }

}
