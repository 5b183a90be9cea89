/*
 * Drives a reference board of called numbers whose number texts are found by the names Text1 to
 * Text75. GettingTargetChild turns the previous called number white and the new one red, and while
 * the board is open moves the CurrentNumber1 marker onto it. ShowAll toggles the board: from
 * hidden it shows it, sets the panel scale to 1, logs the analytics open event and plays a sound;
 * from shown it rescales the panel and hands off to Close. The open state is a static flag
 * mirrored into GameControllerScript.gameController.isShowAllReference. Start opens and then
 * self-closes the board so it begins hidden.
 */
using UnityEngine;
using General;
using UnityEngine.UI;

namespace BingoMain
{
    public class HighLightingNumbers : MonoBehaviour
    {

        /// <summary>
        /// Previous called number as a string; null until the first call, which is why the first
        /// call skips turning anything white.
        /// </summary>
        string lastNumberEntered;

        public GameObject referenceWindowClose;

        /// <summary>
        /// Static, so every instance shares one open flag; ShowAll reads it to choose between
        /// opening and closing.
        /// </summary>
        private static bool isShowingReference;

        /// <summary>
        /// Panel rescaled on every open and close: 1 when the board opens, and on closing 1.2 if
        /// the object is named "Panel", otherwise 1.1.
        /// </summary>
        public GameObject panel;

        /// <summary>
        /// Clearing the flag first makes ShowAll take its opening branch; ShowAllSelfClose then
        /// hides everything again, so the board starts hidden after both analytics events and both
        /// sounds have fired.
        /// </summary>
        void Start()
        {
            isShowingReference = false;
            ShowAll();

            ShowAllSelfClose();
        }


        /// <summary>
        /// For example calls with 12 then 40 turn Text12 white and Text40 red. The previous number
        /// is reset and the new one stored even when the new one lies outside 1-75, in which case
        /// nothing turns red.
        /// </summary>
        public void GettingTargetChild(int numberEntered)
        {
            if (lastNumberEntered != null)
                GameObject.Find("Text" + lastNumberEntered).GetComponent<Text>().color = Color.white;

            lastNumberEntered = numberEntered.ToString();

            if (numberEntered > 0 && numberEntered <= 75)
            {

                // The marker follows the called number only while the board is open; otherwise it
                // stays where it was.
                if (isShowingReference)

                {
                    GameObject.Find("CurrentNumber1").GetComponent<RectTransform>().position
               = GameObject.Find("Text" + lastNumberEntered).GetComponent<RectTransform>().position;

                }

                GameObject.Find("Text" + lastNumberEntered).GetComponent<Text>().color = Color.red;
            }
        }

        public void Close()
        {

            // Ends the timed "opened" analytics event and begins the "closed" one, each sent with
            // the session id, user id and session count pairs.
            MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

            MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);


            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

            isShowingReference = false;
            // GetComponentsInChildren also returns components on this object itself, so the
            // board's own image is hidden along with every child image.
            Image[] images = this.gameObject.GetComponentsInChildren<Image>();
            foreach (Image numberImages in images)
            {
                numberImages.enabled = false;
            }

            Text[] texts = this.gameObject.GetComponentsInChildren<Text>();
            foreach (Text number in texts)
            {
                number.enabled = false;
            }

            GameControllerScript.gameController.isShowAllReference = false;
        }

        /// <summary>
        /// Hides the board as Close does, but also applies the closed panel scale and plays the
        /// Close sound instead of SelectBtn; it does not read the open flag, so it hides the board
        /// from either state.
        /// </summary>
        public void ShowAllSelfClose()
        {


            if (panel.name == "Panel")
            {
                RectTransform panelTransform = panel.GetComponent<RectTransform>();
                panelTransform.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
            else
            {
                RectTransform panelTransform = panel.GetComponent<RectTransform>();
                panelTransform.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            }
            MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

            MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);

            isShowingReference = false;

            Image[] images = this.gameObject.GetComponentsInChildren<Image>();
            foreach (Image numberImages in images)
            {
                numberImages.enabled = false;
            }

            Text[] texts = this.gameObject.GetComponentsInChildren<Text>();
            foreach (Text number in texts)
            {
                number.enabled = false;
            }

            GameControllerScript.gameController.isShowAllReference = false;
        }

        /// <summary>
        /// Toggle entry point: when closed it opens the board, when open it closes it through
        /// Close.
        /// </summary>
        public void ShowAll()
        {
            if (!isShowingReference)
            {
                RectTransform panelTransform = panel.GetComponent<RectTransform>();
                panelTransform.transform.localScale = new Vector3(1f, 1f, 1f);

                MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

                MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);


                GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

                isShowingReference = true;
                // Only this object's image and the close button's image are turned back on; other
                // child images hidden by Close stay hidden.
                this.gameObject.GetComponent<Image>().enabled = true;
                referenceWindowClose.GetComponent<Image>().enabled = true;
                GameControllerScript.gameController.isShowAllReference = true;


                // Every child text, including all number texts, is made visible again.
                Text[] texts = this.gameObject.GetComponentsInChildren<Text>();
                foreach (Text number in texts)
                {

                    number.enabled = true;

                }
            }
            else
            {

                // The closed-state scale is set here because Close itself never touches the panel.
                if (panel.name == "Panel")
                {
                    RectTransform panelTransform = panel.GetComponent<RectTransform>();
                    panelTransform.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                }
                else
                {
                    RectTransform panelTransform = panel.GetComponent<RectTransform>();
                    panelTransform.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                }
                Close();

            }

        }
    }

}
