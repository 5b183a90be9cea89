/*
 * Sends the game's analytics through the Flurry singleton. Awake keeps the first copy in
 * flurryReference across scene loads and a later copy destroys its own object. Each call takes an
 * event name, a count and key/value strings in turn, and only the first count pairs are sent.
 */
using UnityEngine;
using System.Collections.Generic;
using Analytics;

public class MyFlurryScript : MonoBehaviour 
{
	public static MyFlurryScript flurryReference;

	void Awake () 
	{
		if (flurryReference == null) {
			flurryReference = this;
			DontDestroyOnLoad (gameObject);
		} else if (flurryReference != this) {
			Destroy (gameObject);
		}
	}

	public void EventWithParameters (string eventName, int count, params string[] keysAndValues)
	{
		Flurry.Instance.LogEvent (eventName, Parameters (count, keysAndValues));
	}

	public void BeginAnyEvent (string eventName, int count, params string[] keysAndValues)
	{
		Flurry.Instance.BeginTimedEvent (eventName, Parameters (count, keysAndValues));
	}

	public void EndAnyEvent (string eventName, int count, params string[] keysAndValues)
	{
		Flurry.Instance.EndTimedEvent (eventName, Parameters (count, keysAndValues));
	}

	public void SetUserID (string userID)
	{
		Flurry.Instance.SetUserId (userID);
	}

	Dictionary<string, string> Parameters (int count, string[] keysAndValues)
	{
		Dictionary<string, string> parameters = new Dictionary<string, string> ();
		for (int i = 0; i < count && 2 * i + 1 < keysAndValues.Length; i++) {
			parameters [keysAndValues [2 * i]] = keysAndValues [2 * i + 1];
		}
		return parameters;
	}
}
