using UnityEngine;
using General;
using UnityEngine.UI;

namespace BingoMain
{
    public class HighLightingNumbers : MonoBehaviour
    {

        string tempnumberEntered;

        public GameObject referenceWindowClose;

        private static bool isShowingReference;

        public GameObject panel;

        void Start()
        {
            isShowingReference = false;
            ShowAll();

            ShowAllSelfClose();
        }


        public void GettingTargetChild(int numberEntered)
        {
            if (tempnumberEntered != null)
                GameObject.Find("Text" + tempnumberEntered).GetComponent<Text>().color = Color.white;

            tempnumberEntered = numberEntered.ToString();

            if (numberEntered > 0 && numberEntered <= 75)
            {

                if (isShowingReference)

                {
                    GameObject.Find("CurrentNumber1").GetComponent<RectTransform>().position
               = GameObject.Find("Text" + tempnumberEntered).GetComponent<RectTransform>().position;

                }

                GameObject.Find("Text" + tempnumberEntered).GetComponent<Text>().color = Color.red;
            }
        }

        public void Close()
        {

            MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

            MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);


            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

            isShowingReference = false;
            Image[] temp = this.gameObject.GetComponentsInChildren<Image>();
            foreach (Image numberImages in temp)
            {
                numberImages.enabled = false;
            }

            Text[] temp1 = this.gameObject.GetComponentsInChildren<Text>();
            foreach (Text number in temp1)
            {
                number.enabled = false;
            }

            GameControllerScript.gameController.isShowAllReference = false;
        }

        public void ShowAllSelfClose()
        {


            if (panel.name == "Panel")
            {
                RectTransform temp0 = panel.GetComponent<RectTransform>();
                temp0.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            }
            else
            {
                RectTransform temp2 = panel.GetComponent<RectTransform>();
                temp2.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            }
            MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

            MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);
            GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.Close);

            isShowingReference = false;

            Image[] temp = this.gameObject.GetComponentsInChildren<Image>();
            foreach (Image numberImages in temp)
            {
                numberImages.enabled = false;
            }

            Text[] temp1 = this.gameObject.GetComponentsInChildren<Text>();
            foreach (Text number in temp1)
            {
                number.enabled = false;
            }

            GameControllerScript.gameController.isShowAllReference = false;
        }

        public void ShowAll()
        {
            if (!isShowingReference)
            {
                RectTransform temp2 = panel.GetComponent<RectTransform>();
                temp2.transform.localScale = new Vector3(1f, 1f, 1f);

                MyFlurryScript.flurryReference.EndAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceClosed, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);

                MyFlurryScript.flurryReference.BeginAnyEvent(GlobalVariables.variableReference.gamePlay_ReferenceOpened, 3, GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue, GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue);


                GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);

                isShowingReference = true;
                this.gameObject.GetComponent<Image>().enabled = true;
                referenceWindowClose.GetComponent<Image>().enabled = true;
                GameControllerScript.gameController.isShowAllReference = true;


                Text[] temp = this.gameObject.GetComponentsInChildren<Text>();
                foreach (Text number in temp)
                {

                    number.enabled = true;

                }
            }
            else
            {

                if (panel.name == "Panel")
                {
                    RectTransform temp1 = panel.GetComponent<RectTransform>();
                    temp1.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                }
                else
                {
                    RectTransform temp2 = panel.GetComponent<RectTransform>();
                    temp2.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                }
                Close();

            }

        }
    }

}
