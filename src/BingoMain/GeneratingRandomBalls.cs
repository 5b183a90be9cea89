using UnityEngine.UI;
using UnityEngine;
using General;

namespace BingoMain
{
    public class GeneratingRandomBalls : MonoBehaviour
    {
        public Text[] NumberToBeDisplayedOnBall;

        private BallAnimations ReferenceOfBallInstance = new BallAnimations ();
        static int suffixofRandomBall = 1;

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

            if (receivedNumber > 0 && receivedNumber <= 15)
            {
                //Instantiating B colunm if the number is lies between 1-15

                GameObject TempObject = GameObject.Instantiate(GameObject.Find("B-Column"));

                TempObject.name = "Ball" + suffixofRandomBall;
                TempObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

               
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;
                
                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(TempObject);

            }

            else if (receivedNumber > 15 && receivedNumber <= 30)
            {
                //Instantiating I colunm if the number is lies between 16-30

                GameObject TempObject = GameObject.Instantiate(GameObject.Find("I-Column"));
                TempObject.name = "Ball" + suffixofRandomBall;
                TempObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);


                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(TempObject);

            }

            else if (receivedNumber > 30 && receivedNumber <= 45)
            {
                //Instantiating N colunm if the number is lies between 31-45


                GameObject TempObject = GameObject.Instantiate(GameObject.Find("N-Column"));
                TempObject.name = "Ball" + suffixofRandomBall;
                TempObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

                
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;
                
                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(TempObject);

            }

            else if (receivedNumber > 45 && receivedNumber <= 60)
            {
                //Instantiating G colunm if the number is lies between 46-60


                GameObject TempObject = GameObject.Instantiate(GameObject.Find("G-Column"));
                TempObject.name = "Ball" + suffixofRandomBall;
                TempObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);

                
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(TempObject);
            }

            else if (receivedNumber > 60 && receivedNumber <= 75)
            {
                //Instantiating O colunm if the number is lies between 61-75


                GameObject TempObject = GameObject.Instantiate(GameObject.Find("O-Column"));
                TempObject.name = "Ball" + suffixofRandomBall;
                TempObject.transform.SetParent(GameObject.Find("RandomBallsGenerator").transform, false);


                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].text = receivedNumber.ToString ();
                TempObject.GetComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall[0].color = Color.black;

                suffixofRandomBall = suffixofRandomBall + 1;
                ReferenceOfBallInstance.ToStartCoroutine(TempObject);
            }
        }
    }
}
