/*
 * Every three seconds lights one of gliterObject's first three entries, hides it again and
 * restarts the coroutine, never picking the same index twice running.
 */
using UnityEngine;
using System.Collections;


public class GlitterAnimationScript : MonoBehaviour 
{
	
	public GameObject[] gliterObject;
	private int lastRandomNum;
	private int currentRandomNum;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(GlitterFunction());
	}

	IEnumerator GlitterFunction ()
	{
		int index = RandomNumGenerator();
		gliterObject[index].SetActive(true);
		yield return new WaitForSeconds(3f);
		gliterObject[index].SetActive(false);
		StartCoroutine(GlitterFunction());
	}

	int RandomNumGenerator()
	{
		// Integer Random.Range excludes 3, giving 0 to 2; repeats recurse until different, and
		// lastRandomNum starts at 0.
		int randomIndex= Random.Range(0,3);
		if(lastRandomNum == randomIndex)
		{
			return RandomNumGenerator();
		}

		lastRandomNum = randomIndex;
		currentRandomNum = randomIndex;
		return randomIndex;
	}
}
