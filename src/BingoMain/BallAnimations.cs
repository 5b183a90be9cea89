/*
 * Runs the ball draw as a timed pipeline of Invoke calls on scene objects named "Ball1", "Ball2"
 * and so on. Awake picks the tick gap and ball count from the game mode, and Start schedules every
 * call up front. At each tick, each ball in play moves one roll stage further, a new ball enters
 * the first roll and a ball falls half a second later. The oldest ball is disabled and then
 * destroyed. Each stage keeps its own name counter, so no two stages act on one ball in a tick.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
namespace BingoMain
{
    public class BallAnimations : MonoBehaviour
    {
        private GameObject InstanceOfTheBall;
        public GameObject remainingBallText = null;
        public GameObject ballsCountObject = null;
        private bool isBallAnimated;
        private GameObject generatedBallObject;
        private int numberOnBall;
        private int ballAnimationLength;
        /// <summary>
        /// Start overwrites any Inspector value with 5.
        /// </summary>
        public float startTime;
        /// <summary>
        /// Seconds between ticks; Balls also waits this long between drawn numbers.
        /// </summary>
        public float gapTime;
        private int ballCount = 30;
        /// <summary>
        /// Each suffix counter names the next "Ball" object its stage acts on, starting at 1 and
        /// rising by one per call.
        /// </summary>
        private int suffixOfFirstRollBall;
        private int suffixOfSecondRollBall;
        private int suffixOfThirdRollBall;
        private int suffixOfFourthRollBall;
        private int suffixOfFifthRollBall;
        private int suffixOfBallToDestroy;
        private int suffixOfFallingBall;
        private int suffixOfBallToDisable;
        private GameObject highLightObject;

        private void Awake()
        {
            // In single player the gap grows with cards played: up to 2 cards gives 6 s, 3 or 4
            // cards gives 6.5 s and more gives 7 s. Multiplayer below replaces it with 4 s.
            if (General.GameControllerScript.gameController.CardsPlayed <= 2)
                gapTime = 6f;
            else if (General.GameControllerScript.gameController.CardsPlayed > 2 &&
                     General.GameControllerScript.gameController.CardsPlayed <=
                     4)
                gapTime = 6.5f;
            else
                gapTime = 7f;

            if (General.GameControllerScript.gameController.multiPlayerGame)
            {
                // Five staged ticks plus 69 loop ticks give 74 first rolls, each queuing a fall;
                // with the initial fall that is 75, matching ballCount. Single player gives 5 + 24
                // + 1 = 30.
                ballAnimationLength = 69;
                ballCount = 75;
                gapTime = 4f;
            }
            else
            {
                ballAnimationLength = 24;
                ballCount = 30;
            }
        }
        // Use this for initialization
        void Start()
        {
            highLightObject = GameObject.Find("BingoCardHighlighting");
            startTime = 5f;
            suffixOfFirstRollBall = 1;
            suffixOfSecondRollBall = 1;
            suffixOfThirdRollBall = 1;
            suffixOfFourthRollBall = 1;
            suffixOfFifthRollBall = 1;
            suffixOfBallToDestroy = 1;
            suffixOfBallToDisable = 1;
            suffixOfFallingBall = 1;
            InstanceOfTheBall = new GameObject();
            // Ball1 falls at once; each later fall is queued by FirstRollFunction.
            Invoke("BallFellDown", 0.5f);
            // Ticks 0 to 4 fill the pipeline, so by tick 4 balls 1 to 5 sit in rolls five to one.
            // With a 6 s gap the ticks fall at 5, 11, 17, 23 and 29 s.
            Invoke("FirstRollFunction", startTime);
            Invoke("SecondRollFunction", startTime + gapTime);
            Invoke("FirstRollFunction", startTime + gapTime);
            Invoke("ThirdRollFunction", startTime + 2 * gapTime);
            Invoke("SecondRollFunction", startTime + 2 * gapTime);
            Invoke("FirstRollFunction", startTime + 2 * gapTime);
            Invoke("FourthRollFunction", startTime + 3 * gapTime);
            Invoke("ThirdRollFunction", startTime + 3 * gapTime);
            Invoke("SecondRollFunction", startTime + 3 * gapTime);
            Invoke("FirstRollFunction", startTime + 3 * gapTime);
            Invoke("FifthRollFunction", startTime + 4 * gapTime);
            Invoke("FourthRollFunction", startTime + 4 * gapTime);
            Invoke("ThirdRollFunction", startTime + 4 * gapTime);
            Invoke("SecondRollFunction", startTime + 4 * gapTime);
            Invoke("FirstRollFunction", startTime + 4 * gapTime);
            // Each loop tick disables the ball past its fifth roll, advances four and starts one;
            // with a 6 s gap the loop begins at 5 + 5 × 6 = 35 s.
            float ballTime = startTime + 5 * gapTime;
            for (int i = 0; i < ballAnimationLength; i++)
            {
                Invoke("BallDisableFunction", ballTime);
                Invoke("FifthRollFunction", ballTime);
                Invoke("FourthRollFunction", ballTime);
                Invoke("ThirdRollFunction", ballTime);
                Invoke("SecondRollFunction", ballTime);
                Invoke("FirstRollFunction", ballTime);
                ballTime = ballTime + gapTime;
            }
        }

        #region Coroutine trial
        public void ToStartCoroutine(GameObject tempGameObject)
        {
            InstanceOfTheBall = tempGameObject;
            Animator animController = InstanceOfTheBall.GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("Pop") as RuntimeAnimatorController;
        }

        #endregion
        public void BallFellDown()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfFallingBall).GetComponent<Animator>();
            generatedBallObject = GameObject.Find("Ball" + suffixOfFallingBall);
            // The number comes from the ball's second child Text; int.Parse throws if that text is
            // not an integer.
            numberOnBall = int.Parse(generatedBallObject.transform.GetChild(1).GetComponent<Text>().text);
            Debug.Log("ball num " + numberOnBall);
            animController.Play("PopInAndOut");
            General.GameControllerScript.gameController.AudioNumberCalling(numberOnBall);
            GameObject myReferenceObject = GameObject.Find("NumberReference");
            myReferenceObject.GetComponent<HighLightingNumbers>().GettingTargetChild(numberOnBall);
            if (MultiplayerManager.Instance.isRandomPlayerMode)
            {
                // The int overload of Random.Range excludes its maximum, so the delay is 1 or 2 s.
                // That is shorter than any gapTime, so numberOnBall still holds this ball's number
                // when RandomPlayerAutoDaub reads it.
                int maxAutoDaubTimer = UnityEngine.Random.Range(1, 3);
                Invoke("RandomPlayerAutoDaub", maxAutoDaubTimer);
            }
            // The count is decremented before display, so with 30 balls the first fall shows 29
            // and the last shows 0.
            remainingBallText.GetComponent<Text>().text = "" + (ballCount -= 1);
            ballsCountObject.GetComponent<Animator>().Play("BallCountAnim");
            suffixOfFallingBall++;
        }
        void FirstRollFunction()
        {
            // Falls run one ball ahead of first rolls because Ball1 already fell at 0.5 s. Rolling
            // Ball1 here queues the fall of Ball2.
            Invoke("BallFellDown", 0.5f);
            Animator animController = GameObject.Find("Ball" + suffixOfFirstRollBall).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("1stRoll") as RuntimeAnimatorController;
            suffixOfFirstRollBall++;
        }
        void SecondRollFunction()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfSecondRollBall).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("2ndRoll") as RuntimeAnimatorController;
            suffixOfSecondRollBall++;

        }
        void ThirdRollFunction()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfThirdRollBall).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("3rdRoll") as RuntimeAnimatorController;
            suffixOfThirdRollBall++;

        }
        void FourthRollFunction()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfFourthRollBall).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("4thRoll") as RuntimeAnimatorController;
            suffixOfFourthRollBall++;

        }

        void FifthRollFunction()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfFifthRollBall).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("5thRoll") as RuntimeAnimatorController;
            suffixOfFifthRollBall++;

        }
        /// <summary>
        /// DestroyingBall has its own counter that advances in the same order, so it removes the
        /// ball disabled here 1 s later.
        /// </summary>
        void BallDisableFunction()
        {
            Animator animController = GameObject.Find("Ball" + suffixOfBallToDisable).GetComponent<Animator>();
            animController.runtimeAnimatorController = Resources.Load("Ball Disable") as RuntimeAnimatorController;
            suffixOfBallToDisable++;
            Invoke("DestroyingBall", 1f);
        }
        void DestroyingBall()
        {
            GameObject ball = GameObject.Find("Ball" + suffixOfBallToDestroy);
            Destroy(ball);
            suffixOfBallToDestroy++;
        }

        void RandomPlayerAutoDaub()
        {
            Debug.Log("numberOnBall **** " + numberOnBall);
            highLightObject.GetComponent<BingoCardHighlighting>().SimulationPlayerAutomaticDaub(numberOnBall);
        }


    }
}
