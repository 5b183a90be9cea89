using UnityEngine;

public class FreeIconSkullAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		float random = Random.Range (1, 8);
		Invoke ("PlayAnimation",random);
	}
		void PlayAnimation(){

			gameObject.GetComponent<Animator>().Play ("FreeIconPumpkin");
		}
	// Update is called once per frame
	void Update () {
	
	}
}
