/*
 * Runs the number draw for a bingo round and its end. Start appends listOne to the shared
 * container. In single player, Start then shuffles a trimmed and padded container and feeds each
 * number to card highlighting and blinking, one gapTime apart. Multiplayer does the same through
 * PrintBallsOfMultiplayer with a list set elsewhere. After the 30th single-player number, Update
 * runs a 30 s countdown, and the timeout or the end button opens the winning screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using AssemblyCSharp;

namespace BingoMain
{
    public class Balls : MonoBehaviour
    {
        public int[,] BallsArray;
        public GameObject winningScreen;
        public GameObject ScoreBoard;
        public GameObject endGameText;
        public GameObject endGameTime;
        public GameObject endGameBtn;
        public GameObject endGameBtnIpad;
        public Canvas gameplaySceneCanvas;
        private System.Random ran = new System.Random();
        public List<int> ballList;
        public GameObject endGamePanel;
        private bool ballsOver;
        /// <summary>
        /// Seconds left on the end-game countdown; it ticks only while ballsOver is set.
        /// </summary>
        private float timeLeft = 30f;
        private BingoBallController ballController;
        public GameObject bingoCelebrationObject;
        public GameObject bingoAnim;
        GeneratingRandomBalls ReferenceForGeneratingRandomBallsClass = new GeneratingRandomBalls();
        BingoCardHighlighting ReferenceForCardHighlighting = new BingoCardHighlighting();
        BlinkingOfTheNumOnCard ReferenceForBlinkingOftheNum = new BlinkingOfTheNumOnCard();
        HighLightingNumbers ReferenceForChangeInBackGroundColorOfNumberInReference = new HighLightingNumbers();
        private BallAnimations ballAnimationScript;

        private int winCount;
        private int containerSize;
        private int currentRandomNum;
        private int lastRandomNum;
        // Use this for initialization
        void Start()
        {
            // The wait between draws is read from gapTime on this component.
            ballAnimationScript = GameObject.Find("AnimationHost").GetComponent<BallAnimations>();
            ballController = new BingoBallController();
            General.GameControllerScript.gameController.container.AddRange(General.GameControllerScript.gameController.listOne);
            if (!General.GameControllerScript.gameController.multiPlayerGame)
            {
                // StartCoroutine runs PrintingBalls up to its first yield at once, so ballList is
                // already filled when GenerateBalls reads it.
                StartCoroutine(PrintingBalls());
                GenerateBalls();
            }
            ballsOver = false;
        }

        public void PrintBallsOfMultiplayer()
        {
            StartCoroutine(PrintingBalls());
            GenerateBallsForMultiPlayer();
        }
        // Update is called once per frame
        void Update()
        {
            if (ballsOver)
            {
                timeLeft -= Time.deltaTime;
                endGamePanel.SetActive(true);
                endGameText.SetActive(true);
                endGameBtn.SetActive(true);
                // Rounded for display, so 29.6 s left shows 30.
                endGameTime.GetComponent<Text>().text = "" + Mathf.RoundToInt(timeLeft);
                // WinningScreenEnabled clears ballsOver, so this fires once.
                if (timeLeft < 0f)
                {
                    WinningScreenEnabled();
                }
            }
        }
        IEnumerator PrintingBalls()
        {
            ballList = new List<int>();
            if (General.GameControllerScript.gameController.multiPlayerGame)
            {
                ballList.Clear();
                // Reference assignment: ballList is now the controller's multiplayer list itself,
                // drawn in full with no 30-number cap.
                ballList = General.GameControllerScript.gameController.multiPlayerBallContainer;
                for (int i = 0; i < ballList.Count; i++)
                {
                    int randomNumberOnTheBall = ballList[i];
                    GameObject highlighting = GameObject.Find("BingoCardHighlighting");
                    // Each number is highlighted now and blinked one gap later.
                    highlighting.GetComponent<BingoCardHighlighting>().GeneratedNumber(randomNumberOnTheBall);
                    yield return new WaitForSeconds(ballAnimationScript.gapTime);
                    BlinkingOfTheNumOnCard ReferenceForBlinkingOftheNum = new BlinkingOfTheNumOnCard();
                    ReferenceForBlinkingOftheNum.GeneratedBall(randomNumberOnTheBall);
                }
            }
            else
            {
                GetContainerList();
                ballList = new List<int>();
                // Shuffles the trimmed and padded container, then appends the result back onto it.
                ballList = ballController.ShuffleList<int>(General.GameControllerScript.gameController.container);
                General.GameControllerScript.gameController.container.AddRange(ballList);
                for (int i = 0; i < ballList.Count; i++)
                {
                    int randomNumberOnTheBall = ballList[i];
                    ReferenceForCardHighlighting.GeneratedNumber(randomNumberOnTheBall);
                    yield return new WaitForSeconds(ballAnimationScript.gapTime);
                    BlinkingOfTheNumOnCard ReferenceForBlinkingOftheNum = new BlinkingOfTheNumOnCard();
                    ReferenceForBlinkingOftheNum.GeneratedBall(randomNumberOnTheBall);
                    // Stops after index 29, the 30th number, matching the 30 single-player balls
                    // in BallAnimations; the flag starts the countdown in Update.
                    if (i == 29)
                    {
                        ballsOver = true;
                        break;
                    }
                }
            }
        }

        public void GenerateBalls()
        {
            for (int j = 0; j < ballList.Count; j++)
            {
                int i = ballList[j];
                ReferenceForGeneratingRandomBallsClass.ReceivingNumberFromBallsClass(i);
                // Only the first 30 numbers are passed on, the same cap PrintingBalls uses.
                if (j == 29)
                {
                    break;
                }
            }
        }

        public void GenerateBallsForMultiPlayer()
        {
            for (int j = 0; j < ballList.Count; j++)
            {
                int i = ballList[j];
                ReferenceForGeneratingRandomBallsClass.ReceivingNumberFromBallsClass(i);
            }
        }
        public void EndGameButtonMethod()
        {
            // Logs the end-game analytics event, then takes the same path as the timeout.
            MyFlurryScript.flurryReference.EventWithParameters(GlobalVariables.variableReference.gamePlay_EndGame, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue, null, null, null, null, null, null, null, null, null, null);
            WinningScreenEnabled();
        }

        public void WinningScreenEnabled()
        {
            Debug.Log(" Winning scrren enabled");
            ballsOver = false;
            endGameText.SetActive(false);
            endGameBtn.SetActive(false);
            winningScreen.SetActive(true);
            General.GameControllerScript.gameController.isPaused = false;
            // Disabling the raycaster stops the gameplay canvas from receiving clicks.
            gameplaySceneCanvas.GetComponent<GraphicRaycaster>().enabled = false;
            ScoreBoard.GetComponent<Animator>().Play("WinningScreenAnim");
        }


        void GetContainerList()
        {
            // GetInt returns 0 when no "NoOfWins" key exists, which gives the smallest pool.
            winCount = PlayerPrefs.GetInt("NoOfWins");
            // Pool size grows with wins: 0 wins gives 40, 1 to 10 gives 50 and more than 10 gives
            // 60. A negative count matches no branch and keeps the previous containerSize.
            if (winCount == 0)
            {
                containerSize = 40;
            }
            else if (winCount > 0 && winCount <= 10)
            {
                containerSize = 50;
            }
            else if (winCount > 10)
            {
                containerSize = 60;
            }
            if (General.GameControllerScript.gameController.container.Count > containerSize)
            {
                // Drops numbers from the end so the container holds at most containerSize.
                General.GameControllerScript.gameController.container.RemoveRange(containerSize, General.GameControllerScript.gameController.container.Count - containerSize);
            }
            // With 20 in listOne and a pool of 50, 30 non-card numbers are added, so a container
            // holding just those 20 ends at 50.
            if (General.GameControllerScript.gameController.listOne.Count <= containerSize)
            {
                int listOneCount = containerSize - General.GameControllerScript.gameController.listOne.Count;
                for (int i = 0; i < listOneCount; i++)
                {
                    // Each pick is removed from nonBingoCardNumbers, so none repeats. The pool
                    // must hold at least listOneCount numbers, because Next(0, 0) returns 0 and
                    // indexing an empty list throws.
                    int randomIndex = ran.Next(0, General.GameControllerScript.gameController.nonBingoCardNumbers.Count);
                    General.GameControllerScript.gameController.container.Add(General.GameControllerScript.gameController.nonBingoCardNumbers[randomIndex]);
                    General.GameControllerScript.gameController.nonBingoCardNumbers.RemoveAt(randomIndex);
                }
            }
        }

    }
}
