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
        public float startTime;
        public float gapTime;
        private int ballCount = 30;
        private int variableToBeUsedInFirstRollFunction;
        private int variableToBeUsedInSecondRollFunction;
        private int variableToBeUsedInThirdRollFunction;
        private int variableToBeUsedInFourthRollFunction;
        private int variableToBeUsedInFifthRollFunction;
        private int variableToBeUsedInDestroyBallFunction;
        private int variableToBeUsedInFellDownFunction;
        private int variableToBeUsedInDisableFunction;
        private GameObject highLightObject;

        private void Awake()
        {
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
            variableToBeUsedInFirstRollFunction = 1;
            variableToBeUsedInSecondRollFunction = 1;
            variableToBeUsedInThirdRollFunction = 1;
            variableToBeUsedInFourthRollFunction = 1;
            variableToBeUsedInFifthRollFunction = 1;
            variableToBeUsedInDestroyBallFunction = 1;
            variableToBeUsedInDisableFunction = 1;
            variableToBeUsedInFellDownFunction = 1;
            InstanceOfTheBall = new GameObject();
            Invoke("BallFellDown", 0.5f);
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
            Animator animControlller = InstanceOfTheBall.GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("Pop") as RuntimeAnimatorController;
        }

        #endregion
        public void BallFellDown()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInFellDownFunction).GetComponent<Animator>();
            generatedBallObject = GameObject.Find("Ball" + variableToBeUsedInFellDownFunction);
            numberOnBall = int.Parse(generatedBallObject.transform.GetChild(1).GetComponent<Text>().text);
            Debug.Log("ball num " + numberOnBall);
            animControlller.Play("PopInAndOut");
            General.GameControllerScript.gameController.AudioNumberCalling(numberOnBall);
            GameObject myReferenceObject = GameObject.Find("NumberReference");
            myReferenceObject.GetComponent<HighLightingNumbers>().GettingTargetChild(numberOnBall);
            if (MultiplayerManager.Instance.isRandomPlayerMode)
            {
                int maxAutoDaubTimer = UnityEngine.Random.Range(1, 3);
                Invoke("RandomPlayerAutoDaub", maxAutoDaubTimer);
            }
            remainingBallText.GetComponent<Text>().text = "" + (ballCount -= 1);
            ballsCountObject.GetComponent<Animator>().Play("BallCountAnim");
            variableToBeUsedInFellDownFunction++;
        }
        void FirstRollFunction()
        {
            Invoke("BallFellDown", 0.5f);
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInFirstRollFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("1stRoll") as RuntimeAnimatorController;
            variableToBeUsedInFirstRollFunction++;
        }
        void SecondRollFunction()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInSecondRollFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("2ndRoll") as RuntimeAnimatorController;
            variableToBeUsedInSecondRollFunction++;

        }
        void ThirdRollFunction()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInThirdRollFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("3rdRoll") as RuntimeAnimatorController;
            variableToBeUsedInThirdRollFunction++;

        }
        void FourthRollFunction()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInFourthRollFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("4thRoll") as RuntimeAnimatorController;
            variableToBeUsedInFourthRollFunction++;

        }

        void FifthRollFunction()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInFifthRollFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("5thRoll") as RuntimeAnimatorController;
            variableToBeUsedInFifthRollFunction++;

        }
        void BallDisableFunction()
        {
            Animator animControlller = GameObject.Find("Ball" + variableToBeUsedInDisableFunction).GetComponent<Animator>();
            animControlller.runtimeAnimatorController = Resources.Load("Ball Disable") as RuntimeAnimatorController;
            variableToBeUsedInDisableFunction++;
            Invoke("DestroyingBall", 1f);
        }
        void DestroyingBall()
        {
            GameObject ball = GameObject.Find("Ball" + variableToBeUsedInDestroyBallFunction);
            Destroy(ball);
            variableToBeUsedInDestroyBallFunction++;
        }

        void RandomPlayerAutoDaub()
        {
            Debug.Log("numberOnBall **** " + numberOnBall);
            highLightObject.GetComponent<BingoCardHighlighting>().SimulationPlayerAutomaticDaub(numberOnBall);
        }


    }
}
