/*
 * Turns a called bingo number into an on-screen ball. The number's 15-wide range picks one of five
 * template objects found by name, B-Column to O-Column. The template is cloned, named with a
 * running counter, parented under RandomBallsGenerator and given the number in black on its first
 * text slot. The clone is then handed to a BallAnimations object to start its animation. The
 * counter is static, shared by every instance and kept across scene reloads until
 * CallingFromRestartToBalls sets it back to 1. Numbers outside 1-75, including zero and negatives,
 * create no ball and leave the counter unchanged.
 */
using UnityEngine.UI;
using UnityEngine;
using General;

namespace BingoMain
{
    public class GeneratingRandomBalls : MonoBehaviour
    {
        /// <summary>
        /// Text slots on a ball; only index 0 is written. The handler reads this array from the
        /// clone's own copy of the component, so each template must carry this component with that
        /// slot filled in.
        /// </summary>
        public Text[] NumberToBeDisplayedOnBall;

        /// <summary>
        /// Created with new and kept per component; each ball this handler makes is passed to it
        /// once, after naming, parenting and text are done.
        /// </summary>
        private BallAnimations ReferenceOfBallInstance = new BallAnimations ();
        /// <summary>
        /// Number used for the next ball's name; being static it is not reset by reloading the
        /// scene, only through CallingFromRestartToBalls.
        /// </summary>
        static int suffixofRandomBall = 1;

        /// <summary>
        /// Makes the next ball be named Ball1 again; Restart calls this just before reloading the
        /// scene.
        /// </summary>
        public static void CallingFromRestartToBalls()
        {
            suffixofRandomBall = 1;
        }


        /// <summary>
        /// callback function from balls receiver class
        /// </summary>
        /// <param name="receivedNumber"></param>
        public void ReceivingNumberFromBallsClass(int receivedNumber)
        {

            // Each 15-wide range maps to one column template, and lower bounds are exclusive, so
            // 15 lands in B and 16 in I; for example 23 fails this test, passes the next one and
            // gives an I-Column ball.
            if (receivedNumber > 0 && receivedNumber <= 15)
            {
                //Instantiating B colunm if the number is lies between 1-15

                GameObject ballObject = GameObject.Instantiate(GameObject.Find("B-Column"));

                // The name uses the counter before it is advanced, so the first ball after a reset
                // is Ball1, the next Ball2.
                ballObject.name = "Ball" + suffixofRandomBall;
                // With worldPositionStays false the clone keeps its local position, rotation and
                // scale relative to the new parent instead of its world placement.
                ballObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

               
                // GetComponent is called on the clone, whose text references point into the
                // clone's own hierarchy, so the template's text stays as it was.
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;
                
                suffixofRandomBall = suffixofRandomBall + 1;
                // The animation is started only after the ball is named, parented and labelled.
                ReferenceOfBallInstance.ToStartCoroutine(ballObject);

            }

            else if (receivedNumber > 15 && receivedNumber <= 30)
            {
                //Instantiating I colunm if the number is lies between 16-30

                GameObject ballObject = GameObject.Instantiate(GameObject.Find("I-Column"));
                ballObject.name = "Ball" + suffixofRandomBall;
                ballObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);


                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(ballObject);

            }

            else if (receivedNumber > 30 && receivedNumber <= 45)
            {
                //Instantiating N colunm if the number is lies between 31-45


                GameObject ballObject = GameObject.Instantiate(GameObject.Find("N-Column"));
                ballObject.name = "Ball" + suffixofRandomBall;
                ballObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

                
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;
                
                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(ballObject);

            }

            else if (receivedNumber > 45 && receivedNumber <= 60)
            {
                //Instantiating G colunm if the number is lies between 46-60


                GameObject ballObject = GameObject.Instantiate(GameObject.Find("G-Column"));
                ballObject.name = "Ball" + suffixofRandomBall;
                ballObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

                
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(ballObject);
            }

            else if (receivedNumber > 60 && receivedNumber <= 75)
            {
                //Instantiating O colunm if the number is lies between 61-75


                GameObject ballObject = GameObject.Instantiate(GameObject.Find("O-Column"));
                ballObject.name = "Ball" + suffixofRandomBall;
                ballObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);


                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                ballObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(ballObject);
            }
        }
    }
}
