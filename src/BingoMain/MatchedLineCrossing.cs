/*
 * Detects completed bingo lines as buttons are marked. Each marked name, "Button" plus the card
 * position 1-25 plus a 25-step card offset, goes into one list shared by all cards, together with
 * that card's centre square. For the clicked button the method finds which row, column, diagonals
 * and corner set contain it and runs a check per line that looks for each of the line's names in
 * the list. A full line raises the static bingoCount, sends an analytics event, adds one to the
 * card's BingoCountOnEachCard and shows the card's bar image for that line. The list is never
 * cleared here, so earlier marks keep counting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using General;

namespace BingoMain
{
    /// <summary>
    /// class to find whether any row or column or cross lines are completely crossed out
    /// maps up the suffix of previously clicked buttons and the to be clicked button inorder
    /// to check whether the all of them are highlighted red thereby checking for a matched line
    /// if such a case is found in last loop, the corresponding bingo bar is highlighted 
    /// for confirming a bingo
    /// </summary>
    public class MatchedLineCrossing : MonoBehaviour
    {
        #region MEMBERS
        public GameObject bingoCelebrationObject;


        static bool isBonus;

        /// <summary>
        /// Their images start hidden; Start turns them off.
        /// </summary>
        public GameObject bingoAnim;
        public GameObject bonusBingoAnim;

        public Sprite[] bingoType;

        /// <summary>
        /// Total lines found across every card; static, and set back to 0 in Start, so a scene
        /// reload restarts the total.
        /// </summary>
        public static int bingoCount = 0;

        /// <summary>
        /// stores the name of already clicked buttons
        /// </summary>
        ArrayList PressedButtonsOfBingoCard = new ArrayList();

        /// <summary>
        /// name of the pattern type
        /// </summary>
        string patternType = "Horizontal";

        /// <summary>
        /// suffixes of the potential target button, 
        ///  which is supposed to be pressed next to a previous(clicked) button
        /// </summary>
        int buttonSuffixOfRows;

        /// <summary>
        /// Start suffixes for the column, diagonal and corner checks; like buttonSuffixOfRows each
        /// is set just before its check is called and only carries the value into it.
        /// </summary>
        int buttonSuffixOfColumns;

        int buttonSuffixOfRightCross;

        int buttonSuffixOfLeftCross;

        int buttonSuffixOfCorners;

        /// <summary>
        /// changes corresponding to buttons pressed in each bingo card
        /// </summary>
        int varyingSuffixOfButton;


        /// <summary>
        /// Current line getting cross-outed(clicked)
        /// </summary>
        int lineCross;

        #endregion


        static Dictionary<string, int> qx;

        // Use this for initialization
        void Start()
        {
            // Runs each time this component starts, including after Restart reloads the scene, so
            // the line total begins at zero.
            bingoCount = 0;
            bingoAnim.GetComponent<Image>().enabled = false;
            bonusBingoAnim.GetComponent<Image>().enabled = false;
        }

        /// <summary>
        /// receives the name of  the clicked button and its parent,
        /// stores the button in an arraylist and checks every line that contains it
        /// by calling the matching line check methods
        /// </summary>
        /// <param name="buttonClicked"></param>
        /// <param name="buttonParent"></param>
        public void GettingButtonNameAndItsParent(string buttonClicked, string buttonParent)
        {

            // storing the buttons in an arraylist
            PressedButtonsOfBingoCard.Add(buttonClicked);

            // to avoid suffix number confusion with every new bingo card due to 
            // suffix numbers got repeated, we set the suffix number to each buttons 
            // inside a single bingo card to multiples of 25 for additional suffix changes
            // for avoiding similar suffixes on every bingo card
            switch (buttonParent)
            {
                // Offsets step by 25 so each card's positions 1-25 get distinct names, e.g.
                // BingoCard2 position 8 becomes Button58. A parent name matching no case leaves
                // the offset from the previous call in place.
                case "BingoCard0":
                    varyingSuffixOfButton = 0;
                    break;
                // The opponent card shares offset 25 with BingoCard1, so their button names
                // coincide in the shared list.
                case "OpponentCardBingoCard":
                    varyingSuffixOfButton = 25;
                    break;
                case "BingoCard1":
                    varyingSuffixOfButton = 25;
                    break;
                case "BingoCard2":
                    varyingSuffixOfButton = 50;
                    break;
                case "BingoCard3":
                    varyingSuffixOfButton = 75;
                    break;
                case "BingoCard4":
                    varyingSuffixOfButton = 100;
                    break;
                case "BingoCard5":
                    varyingSuffixOfButton = 125;
                    break;
            }
            // adding the central button by default to the previously clicked button list
            PressedButtonsOfBingoCard.Add("Button" + (13 + varyingSuffixOfButton));

            // Calling the CompletelyHighlightedBingoCardRows function
            // to check for complete highlighting of row bars and eventually
            // column and diagonal bars by changing the suffix number accordingly 
            // on each row button and mapping them to the previoisly clicked buttons 

            // storing the rows sufix and calling the CompletelyHighlightedBingoCardRows function 

            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (2 + varyingSuffixOfButton) ||
                buttonClicked == "Button" + (3 + varyingSuffixOfButton) || buttonClicked == "Button" + (4 + varyingSuffixOfButton)
                || buttonClicked == "Button" + (5 + varyingSuffixOfButton))
            {
                // Row 1 holds positions 1-5, so its check starts at position 1; lineCross becomes
                // the bar number, selecting HorizontalBar1.
                buttonSuffixOfRows = (1 + varyingSuffixOfButton);
                lineCross = 1;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (6 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (8 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (10 + varyingSuffixOfButton))
            {
                // Row 2 covers positions 6-10; e.g. Button58 on BingoCard2 lands here with start
                // suffix 56.
                buttonSuffixOfRows = (6 + varyingSuffixOfButton);
                lineCross = 2;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (11 + varyingSuffixOfButton) || buttonClicked == "Button" + (12 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (14 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (15 + varyingSuffixOfButton))
            {
                // Row 3 contains the centre square, which is added to the list on every call, so
                // it completes once its other four buttons are marked.
                buttonSuffixOfRows = (11 + varyingSuffixOfButton);
                lineCross = 3;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (16 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (18 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (20 + varyingSuffixOfButton))
            {
                buttonSuffixOfRows = (16 + varyingSuffixOfButton);
                lineCross = 4;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (21 + varyingSuffixOfButton) || buttonClicked == "Button" + (22 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (23 + varyingSuffixOfButton) || buttonClicked == "Button" + (24 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                // Row 5 starts at position 21, the last row bar.
                buttonSuffixOfRows = (21 + varyingSuffixOfButton);
                lineCross = 5;
                CompletelyHighlightedBingoCardRows(buttonSuffixOfRows, lineCross, buttonParent);
            }


            // Column c holds positions c, c+5, c+10, c+15 and c+20. These tests are separate ifs
            // rather than else-ifs, so one click can start a row, a column, both diagonals and the
            // corner check; position 13 alone starts four checks.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (6 + varyingSuffixOfButton) ||
                buttonClicked == "Button" + (11 + varyingSuffixOfButton) || buttonClicked == "Button" + (16 + varyingSuffixOfButton)
                || buttonClicked == "Button" + (21 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = (1 + varyingSuffixOfButton);
                lineCross = 1;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (2 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (12 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (22 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = (2 + varyingSuffixOfButton);
                lineCross = 2;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (3 + varyingSuffixOfButton) || buttonClicked == "Button" + (8 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (18 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (23 + varyingSuffixOfButton))
            {
                // Column 3 runs through the centre square, so like row 3 it needs only four marks.
                buttonSuffixOfColumns = (3 + varyingSuffixOfButton);
                lineCross = 3;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (4 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (14 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (24 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = (4 + varyingSuffixOfButton);
                lineCross = 4;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }

            if (buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (10 + varyingSuffixOfButton) ||
               buttonClicked == "Button" + (15 + varyingSuffixOfButton) || buttonClicked == "Button" + (20 + varyingSuffixOfButton)
               || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfColumns = (5 + varyingSuffixOfButton);
                lineCross = 5;
                CompletelyHighlightedBingoCardColumns(buttonSuffixOfColumns, lineCross, buttonParent);
            }


            // The down-right diagonal holds positions 1, 7, 13, 19 and 25 and is always checked
            // from position 1, whichever of them was clicked.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton) || buttonClicked == "Button" + (7 + varyingSuffixOfButton) ||
                buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (19 + varyingSuffixOfButton)
                || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfRightCross = 1 + varyingSuffixOfButton;

                // Both diagonals pass through the centre square, so each completes after four
                // marks.
                CompletelyHighlightedRightCross(buttonSuffixOfRightCross, buttonParent);
            }


            // The other diagonal holds positions 5, 9, 13, 17 and 21 and is always checked from 5.
            if (buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (9 + varyingSuffixOfButton) ||
                buttonClicked == "Button" + (13 + varyingSuffixOfButton) || buttonClicked == "Button" + (17 + varyingSuffixOfButton)
                || buttonClicked == "Button" + (21 + varyingSuffixOfButton))
            {
                buttonSuffixOfLeftCross = 5 + varyingSuffixOfButton;

                CompletelyHighlightedLeftCross(buttonSuffixOfLeftCross, buttonParent);
            }

            // Any of the four corners starts the corner check at position 1, since that check
            // walks all four corners from there.
            if (buttonClicked == "Button" + (1 + varyingSuffixOfButton)
   || buttonClicked == "Button" + (5 + varyingSuffixOfButton) || buttonClicked == "Button" + (21 + varyingSuffixOfButton)
                || buttonClicked == "Button" + (25 + varyingSuffixOfButton))
            {
                buttonSuffixOfCorners = 1 + varyingSuffixOfButton;

                CompletelyHighlightedCorners(buttonSuffixOfCorners, buttonParent);
            }
        }



        /// Function to check whether any of the rows of the bingobard are completely crossed(clicked), takes integers
        ///as the first parameter for the suffix of clicked button and the second parameter of line cross value
        ///eg: if the button1 is clicked first, the suffix of destined button will 
        ///button 2. under the same conditions, the last to be clicked button must have the suffix of 5.
        ///once the conditions are met, the greenbar of corresponding row will be enabled to confirm a bingo
        // in the first loop, the first value will be suffix of possible clicked button 
        // and the second value will be the line value is to say the current highlighted button
        void CompletelyHighlightedBingoCardRows(int suffix, int horizontalLineCross, string buttonParent)
        {
            // The bar number becomes part of the child path, e.g. 2 gives HorizontalBar2.
            string stringHorizontalLineCross = horizontalLineCross.ToString();

            foreach (string firstButton in PressedButtonsOfBingoCard)
            {

                if (firstButton == ("Button" + suffix))
                {
                    // suffix advances as the walk goes deeper; if a deeper search fails, the break
                    // after the inner loop still ends this scan, which loses nothing because
                    // repeated entries are identical strings.
                    suffix = suffix + 1;

                    foreach (string secondButton in PressedButtonsOfBingoCard)
                    {

                        if (secondButton == ("Button" + suffix))
                        {
                            suffix = suffix + 1;
                            foreach (string thirdButton in PressedButtonsOfBingoCard)
                            {

                                if (thirdButton == ("Button" + suffix))
                                {
                                    suffix = suffix + 1;

                                    foreach (string fourthButton in PressedButtonsOfBingoCard)
                                    {

                                        if (fourthButton == ("Button" + suffix))
                                        {
                                            suffix = suffix + 1;
                                            foreach (string fifthButton in PressedButtonsOfBingoCard)
                                            {

                                                if (fifthButton == ("Button" + suffix))
                                                {

                                                    // The path lookup finds the bar under the clicked
                                                    // card, so each card lights only its own bars.
                                                    GameObject RowGreenBar = GameObject.Find(buttonParent + "/HorizontalBar" + stringHorizontalLineCross);

                                                    Debug.Log("NameOfTheGameObject" + RowGreenBar);
                                                    // Counted once per successful check; a finished row
                                                    // is counted again only if a button on it is
                                                    // reported again.
                                                    bingoCount = bingoCount + 1;

                                                    // Row event carrying the session id, user id and
                                                    // session count; the trailing arguments are all
                                                    // null.
                                                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.row_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);



                                                    GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                    Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                    // The card object itself is looked up by name to
                                                    // raise its own count by one.
                                                    BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);


                                                    RowGreenBar.GetComponent<Image>().enabled = true;

                                                    // Stops after the first matching fifth entry, so a
                                                    // name that appears more than once in the list still
                                                    // gives one count per call.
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
        /// Same walk as the row check with a step of 5 down the column; e.g. column 3 of BingoCard0
        /// starts at 3, needs Button3, Button8, Button13, Button18 and Button23, and lights
        /// VerticalBar3.
        /// </summary>
        void CompletelyHighlightedBingoCardColumns(int suffix, int verticalLineCross, string buttonParent)
        {
            string stringVerticalLineCross = verticalLineCross.ToString();

            foreach (string firstButton in PressedButtonsOfBingoCard)
            {

                if (firstButton == ("Button" + suffix))
                {
                    suffix = suffix + 5;

                    foreach (string secondButton in PressedButtonsOfBingoCard)
                    {

                        if (secondButton == ("Button" + suffix))
                        {
                            suffix = suffix + 5;
                            foreach (string thirdButton in PressedButtonsOfBingoCard)
                            {

                                if (thirdButton == ("Button" + suffix))
                                {
                                    suffix = suffix + 5;

                                    foreach (string fourthButton in PressedButtonsOfBingoCard)
                                    {

                                        if (fourthButton == ("Button" + suffix))
                                        {
                                            suffix = suffix + 5;
                                            foreach (string fifthButton in PressedButtonsOfBingoCard)
                                            {

                                                if (fifthButton == ("Button" + suffix))
                                                {

                                                    // Column bars are VerticalBar1 to VerticalBar5 under
                                                    // the card, chosen by verticalLineCross.
                                                    GameObject VerticalGreenBar = GameObject.Find(buttonParent + "/VerticalBar" + stringVerticalLineCross);
                                                    bingoCount = bingoCount + 1;
                                                    // Column event with the same session, user and
                                                    // session-count pairs as the row event.
                                                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.column_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);


                                                    GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                    Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                    BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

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
        /// A step of 6 runs down-right from the top-left corner; on the card with offset 25 it
        /// needs Button26, Button32, Button38, Button44 and Button50, then lights CrossBarRight.
        /// </summary>
        void CompletelyHighlightedRightCross(int suffix, string buttonParent)
        {
            foreach (string firstButton in PressedButtonsOfBingoCard)
            {
                if (firstButton == ("Button" + suffix))
                {
                    suffix = suffix + 6;

                    foreach (string secondButton in PressedButtonsOfBingoCard)
                    {

                        if (secondButton == ("Button" + suffix))
                        {
                            suffix = suffix + 6;
                            foreach (string thirdButton in PressedButtonsOfBingoCard)
                            {

                                if (thirdButton == ("Button" + suffix))
                                {
                                    suffix = suffix + 6;

                                    foreach (string fourthButton in PressedButtonsOfBingoCard)
                                    {

                                        if (fourthButton == ("Button" + suffix))
                                        {
                                            suffix = suffix + 6;
                                            foreach (string fifthButton in PressedButtonsOfBingoCard)
                                            {

                                                if (fifthButton == ("Button" + suffix))
                                                {
                                                    GameObject RightdiagonalGreenBar = GameObject.Find(buttonParent + "/CrossBarRight");
                                                    bingoCount = bingoCount + 1;

                                                    // Right-diagonal event, sent before the card count
                                                    // and bar are updated.
                                                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.rightCross_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
                                                    GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                    Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                    BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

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
        /// A step of 4 runs down-left from the top-right corner through positions 5, 9, 13, 17 and
        /// 21, lighting CrossBarLeft on success.
        /// </summary>
        void CompletelyHighlightedLeftCross(int suffix, string buttonParent)
        {
            foreach (string firstButton in PressedButtonsOfBingoCard)
            {

                if (firstButton == ("Button" + suffix))
                {
                    suffix = suffix + 4;

                    foreach (string secondButton in PressedButtonsOfBingoCard)
                    {

                        if (secondButton == ("Button" + suffix))
                        {
                            suffix = suffix + 4;
                            foreach (string thirdButton in PressedButtonsOfBingoCard)
                            {

                                if (thirdButton == ("Button" + suffix))
                                {
                                    suffix = suffix + 4;

                                    foreach (string fourthButton in PressedButtonsOfBingoCard)
                                    {

                                        if (fourthButton == ("Button" + suffix))
                                        {
                                            suffix = suffix + 4;
                                            foreach (string fifthButton in PressedButtonsOfBingoCard)
                                            {

                                                if (fifthButton == ("Button" + suffix))
                                                {
                                                    GameObject LeftdiagonalGreenBar = GameObject.Find(buttonParent + "/CrossBarLeft");
                                                    bingoCount = bingoCount + 1;
                                                    // Left-diagonal event with the same session, user
                                                    // and session-count pairs.
                                                    MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.leftCross_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
                                                    GameObject BingoCountObject = GameObject.Find(buttonParent);
                                                    Debug.Log("buttonParent object name " + BingoCountObject.name);
                                                    BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);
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
        /// Uses four levels instead of five: steps of 4, 16 and 4 visit positions 1, 5, 21 and 25,
        /// so offset 50 gives Button51, Button55, Button71 and Button75. On success it lights the
        /// card's 4Corners image.
        /// </summary>
        void CompletelyHighlightedCorners(int suffix, string buttonParent)
        {
            foreach (string firstButton in PressedButtonsOfBingoCard)
            {

                if (firstButton == ("Button" + suffix))
                {
                    suffix = suffix + 4;

                    foreach (string secondButton in PressedButtonsOfBingoCard)
                    {

                        if (secondButton == ("Button" + suffix))
                        {
                            // The jump of 16 moves from the top-right corner to the bottom-left
                            // one.
                            suffix = suffix + 16;
                            foreach (string thirdButton in PressedButtonsOfBingoCard)
                            {

                                if (thirdButton == ("Button" + suffix))
                                {
                                    suffix = suffix + 4;

                                    foreach (string fourthButton in PressedButtonsOfBingoCard)
                                    {

                                        if (fourthButton == ("Button" + suffix))
                                        {

                                            GameObject FourCornerCrossedOut = GameObject.Find(buttonParent + "/4Corners");
                                            bingoCount = bingoCount + 1;
                                            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.corner_Bingo, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
                                            GameObject BingoCountObject = GameObject.Find(buttonParent);
                                            Debug.Log("buttonParent object name " + BingoCountObject.name);
                                            BingoCountObject.GetComponent<BingoCountOnEachCard>().CalculateBingoCount(1);

                                            FourCornerCrossedOut.GetComponent<Image>().enabled = true;
                                            // One count per call even if the last corner's name
                                            // appears several times in the list.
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
    }
}
