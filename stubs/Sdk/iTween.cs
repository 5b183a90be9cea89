/*
 * Stand-in for the iTween tween helper: ValueTo with the hash keys MainMenuScript passes ("from",
 * "to", "time", "easetype" linear, "onupdate", "onupdatetarget", "oncomplete"). The tween is a
 * component on the target that moves the value on each frame by Time.deltaTime, sends it to the
 * onupdate method (as an int when "from" is an int) and sends oncomplete to the target at the end.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	private float from, to, time, elapsed;
	private bool intValues;
	private GameObject onUpdateTarget;
	private string onUpdate, onComplete;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void ValueTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.intValues = args ["from"] is int;
		tween.from = Convert.ToSingle (args ["from"]);
		tween.to = Convert.ToSingle (args ["to"]);
		tween.time = Convert.ToSingle (args ["time"]);
		tween.onUpdateTarget = args ["onupdatetarget"] as GameObject ?? target;
		tween.onUpdate = args ["onupdate"] as string;
		tween.onComplete = args ["oncomplete"] as string;
	}

	void Update ()
	{
		elapsed = Math.Min (elapsed + Time.deltaTime, time);
		float value = time > 0f ? from + (to - from) * (elapsed / time) : to;
		if (onUpdate != null) {
			if (intValues)
				onUpdateTarget.SendMessage (onUpdate, (int)Math.Round (value));
			else
				onUpdateTarget.SendMessage (onUpdate, value);
		}
		if (elapsed >= time) {
			if (onComplete != null)
				gameObject.SendMessage (onComplete);
			Destroy (this);
		}
	}
}
