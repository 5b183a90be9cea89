/*
 * Plays the coin rotation animation on start and on each enable, then replays it every seven
 * seconds by restarting the same coroutine.
 */
using UnityEngine;
using System.Collections;

public class CoinAnimationDelayScript : MonoBehaviour 
{
	public Animator coinRotateAnimator;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (CoinRotate ());
	}
	void OnEnable ()
	{
		StartCoroutine (CoinRotate ());
	}
	void RepeatCoroutine()
	{
		StartCoroutine (CoinRotate ());
	}

	//delay..
	IEnumerator CoinRotate()
	{
		coinRotateAnimator.Play ("CoinRotateAnim");
		yield return new WaitForSeconds (7);
		RepeatCoroutine ();
	}
}//class..
