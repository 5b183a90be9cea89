/*
 * Debug actions that each log a label first: one starts a self-recursive call, one looks up an
 * object named "No Object Present" and uses it after a half-second coroutine delay, and one loads
 * TestScene1.
 */
using UnityEngine;
using System.Collections;

public class CustomCrashAnalyzer : MonoBehaviour {
    private GameObject test_Gameobject;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CustomCrash()
    {
 

    }

    public void ThrowNonFatal()
    {
        Debug.Log("ThrowNonFatal");
    }

    public void InfiniteLoop()
    {
        Debug.Log("InfiniteLoop");
        Crash(1);
    }

    public void Crash(int i)
    {
        Crash(i++);
    }

    public void FindGameObject()
    {
        Debug.Log("FindGameObject");
        test_Gameobject = GameObject.Find("No Object Present");
        // StartCoroutine with a string finds DisplayLog by name, so renaming that method breaks
        // this call at run time.
        StartCoroutine("DisplayLog");
    }

    IEnumerator DisplayLog()
    {

        Debug.Log("DisplayLog before");
        yield return new WaitForSeconds(0.5f);
        Debug.Log("DisplayLog after");
        test_Gameobject.SetActive(false);
    }

    public void NewScene()
    {
        Debug.Log("NewScene ");
        UnityEngine.SceneManagement.SceneManager.LoadScene("TestScene1");

    }
}
