/*
 * Stand-in for the native pop-up plugin (MNFeaturePreview, MNPopup, MNRateUsPopup, MNP) with the
 * members MNUseExample calls. Show prints the pop-up with its title, message and buttons and keeps
 * it pending; MNP.Answer (stand-in only, used by the host's answer command and tests) presses one
 * of its buttons, which closes it; MNP.Dismiss (the host's back) closes it without a button. The
 * preloader prints when it is shown and hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MNFeaturePreview : MonoBehaviour
{
}

public class MNPopup
{
	public string Title { get; private set; }
	public string Message { get; private set; }

	private readonly List<KeyValuePair<string, Action>> buttons = new List<KeyValuePair<string, Action>> ();
	private Action dismissed;

	public MNPopup (string title, string message)
	{
		Title = title;
		Message = message;
	}

	public void AddAction (string title, Action callback)
	{
		buttons.Add (new KeyValuePair<string, Action> (title, callback));
	}

	public void AddDismissListener (Action callback)
	{
		dismissed += callback;
	}

	public void Show ()
	{
		string labels = string.Empty;
		foreach (KeyValuePair<string, Action> button in buttons)
			labels += " [" + button.Key + "]";
		Console.WriteLine ("[popup] " + Title + " | " + Message + " |" + labels);
		MNP.Pending = this;
	}

	internal bool HasButton (string label)
	{
		return buttons.Exists (button => button.Key == label);
	}

	// A pressed button runs its own action only.
	internal void Press (string label)
	{
		Action action = buttons.Find (button => button.Key == label).Value;
		if (action != null)
			action ();
	}

	// Dismissed without a button (the back key on Android): the dismiss listeners run.
	internal void Dismiss ()
	{
		if (dismissed != null)
			dismissed ();
	}
}

public class MNRateUsPopup : MNPopup
{
	private string appleId, androidAppUrl;
	private Action rated, declined, remind;

	public MNRateUsPopup (string title, string message, string rateUs, string decline, string remindLater) : base (title, message)
	{
		AddAction (rateUs, () => {
			Application.OpenURL (Application.platform == RuntimePlatform.IPhonePlayer ? appleId : androidAppUrl);
			if (rated != null)
				rated ();
		});
		AddAction (decline, () => {
			if (declined != null)
				declined ();
		});
		AddAction (remindLater, () => {
			if (remind != null)
				remind ();
		});
	}

	public void SetAppleId (string id) { appleId = id; }
	public void SetAndroidAppUrl (string url) { androidAppUrl = url; }
	public void AddRateUsListener (Action callback) { rated += callback; }
	public void AddDeclineListener (Action callback) { declined += callback; }
	public void AddRemindListener (Action callback) { remind += callback; }
}

public static class MNP
{
	// Stand-in only: the pop-up shown last and not answered yet, or null.
	public static MNPopup Pending { get; internal set; }

	private static bool preloaderShown;

	public static void ShowPreloader (string title, string message)
	{
		preloaderShown = true;
		Console.WriteLine ("[popup] preloader shown: " + title + " | " + message);
	}

	public static void HidePreloader ()
	{
		if (!preloaderShown)
			return;
		preloaderShown = false;
		Console.WriteLine ("[popup] preloader hidden");
	}

	// Stand-in only: dismisses the pending pop-up, as the back key does. Returns false when none is pending.
	public static bool Dismiss ()
	{
		MNPopup popup = Pending;
		if (popup == null)
			return false;
		Console.WriteLine ("[popup] " + popup.Title + ": dismissed");
		Pending = null;
		popup.Dismiss ();
		return true;
	}

	// Stand-in only: presses the button labelled buttonLabel on the pending pop-up and runs its
	// callback. Returns false when no pop-up is pending or it has no such button.
	public static bool Answer (string buttonLabel)
	{
		MNPopup popup = Pending;
		if (popup == null) {
			Console.WriteLine ("[popup] no pop-up is pending");
			return false;
		}
		if (!popup.HasButton (buttonLabel)) {
			Console.WriteLine ("[popup] " + popup.Title + " has no button " + buttonLabel);
			return false;
		}
		Console.WriteLine ("[popup] " + popup.Title + ": pressed " + buttonLabel);
		Pending = null;
		popup.Press (buttonLabel);
		return true;
	}
}
