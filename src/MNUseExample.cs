/*
 * Shows native popups for rating, purchase states, network and download errors, plus a preloader,
 * all reached through a static instance set in Awake. Rate-us choices are sent to analytics with
 * session and user values and recorded as PlayerPrefs timestamps. Each purchase, network and
 * download dialog hides the preloader first and, on dismiss, calls OnMessageClose. In the download
 * scene, OnMessageClose resumes time and raises the download event so the download starts again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MNUseExample : MNFeaturePreview {

	/// <summary>
	/// Store links handed to the rate popup.
	/// </summary>
	public string appleId = "itms-apps://itunes.apple.com/id375380948?mt=8";
	public string androidAppUrl = "market://details?id=com.google.earth";

	public delegate void OnTriggerCallDownload ();
	//calling download process
	public static event OnTriggerCallDownload OnTriggerStartDownloadProcess;

	public static MNUseExample instance;
	[HideInInspector]
	public bool checkIfAlertWindowIsActive;




	/// <summary>
	/// Each Awake overwrites the static, so the most recently awakened instance is used.
	/// </summary>
	void Awake() {instance = this; }

	public void RateUsFunction()
	{
		MNRateUsPopup p = new MNRateUsPopup("Rate Your Experience!", "If you enjoy playing Pirate Bingo,would you mind taking a moment to rate it? Thanks for your support!", "Rate Us", "No, Thanks", "Later");
		p.SetAppleId(appleId);
		p.SetAndroidAppUrl(androidAppUrl);
		
		p.AddDeclineListener(() => { 
			Debug.Log("rate us declined");
			// These result strings must match the case labels in OnRatePopUpClose exactly, or
			// nothing is recorded.
			OnRatePopUpClose("DECLINED");
		});
		p.AddRemindListener(() => { 
			Debug.Log("remind me later");
			OnRatePopUpClose("REMIND");
		});
		p.AddRateUsListener(() => { 
			Debug.Log("rate us!!!");
			OnRatePopUpClose("RATED");
		});
		p.AddDismissListener(() => { Debug.Log("rate us dialog dismissed :(");});
		p.Show();
	}
	//dialog For InApp Purchase Suceess....
	public void DialogForInAppPurchaseSuceess()
	{
		HidePreloader();
		MNPopup pp = new MNPopup ("Thank You!", "This In-App purchase has already been bought.");
		pp.AddAction ("Ok", () => {Debug.Log ("Ok action callback");});
		pp.AddDismissListener (() => {Debug.Log ("dismiss listener"); OnMessageClose();});
		pp.Show ();
	}
	//dialog for In App Purchase resored...
	public void DialogForInAppPurchaseRestored()
	{
		HidePreloader ();
		MNPopup pp = new MNPopup ("Thank You!", "Your purchase has been restored.");
		pp.AddAction ("Ok", () => {Debug.Log ("Ok action callback");});
		pp.AddDismissListener (() => {Debug.Log ("dismiss listener"); OnMessageClose();});
		pp.Show ();
	}
	//dialog For In App Purchase Start...
	public void DialogForInAppPurchaseStart()
	{
		Debug.Log ("DialogForInAppPurchaseStart +++++++++++++");
		HidePreloader ();
		MNPopup pp = new MNPopup ("In-App Purchase", "There are no items available to restore at this time.");
		pp.AddAction ("Ok", () => {Debug.Log ("Ok action callback");});
		pp.AddDismissListener (() => {Debug.Log ("dismiss listener"); OnMessageClose();});
		pp.Show ();
	}

	//dialog for network connection....
	public void DialogForNetworkConnection ()
	{
		Debug.Log ("DialogForNetworkConnection");
		HidePreloader();
		MNPopup pp = new MNPopup ("No Internet Connection", "Please check your network settings and try again.");
		// Unlike the other dialogs, Ok here also calls OnMessageClose, not just the dismiss
		// listener.
		pp.AddAction ("Ok", () => { OnMessageClose(); }); 
		pp.AddDismissListener (() => {Debug.Log ("dismiss listener"); OnMessageClose();});
		pp.Show ();
	}//func

	//dialg for download interupted...
	public void DialogForDownloadInterupted()
	{
		Debug.Log ("DialogForDownloadInterupted");
		HidePreloader();
		MNPopup pp = new MNPopup ("Download Error", "An error has occurred during the file download. Please click OK to try again.");
		pp.AddAction ("Ok", () => {Debug.Log ("Ok action callback");});
		pp.AddDismissListener (() => {Debug.Log ("dismiss listener");OnMessageClose();});
		pp.Show ();
	}
	public void ShowPreloader()
	{

		Debug.Log ("<<<<<<<<<<<< show  >>>>>>>>>>>>>>>>");
		MNP.ShowPreloader ("Please wait","Ad Removing........");
	}

	public void HidePreloader()
	{		
		MNP.HidePreloader ();
	}
	void OnRatePopUpClose(string result)
	{Debug.Log ("Popclose calling");
		// A string matching no case logs only the first message and records nothing.
		switch (result) {
		// Sends the event with three name/value pairs: session id, user id and session count.
		case "RATED": MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.rateUs, 3, GlobalVariables.variableReference.sessionID , GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID , GlobalVariables.variableReference.userIDValue , GlobalVariables.variableReference.sessionCount , GlobalVariables.variableReference.sessionCountValue);
			Debug.Log ("Rate Option picked");
			// Rating clears both stored dates.
			PlayerPrefs.DeleteKey ("DeclinedDate");
			PlayerPrefs.DeleteKey ("RemindDate");
			break;
		case "REMIND":MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.remindMeLater, 3, GlobalVariables.variableReference.sessionID , GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID , GlobalVariables.variableReference.userIDValue , GlobalVariables.variableReference.sessionCount , GlobalVariables.variableReference.sessionCountValue);
			Debug.Log ("Remind Option pickied");

			// Stored as the DateTime.ToBinary long in text form; readers must parse a long and use
			// DateTime.FromBinary.
			PlayerPrefs.SetString ("RemindDate", DateTime.Now.ToBinary().ToString());
			PlayerPrefs.DeleteKey ("DeclinedDate");
			break;
		case "DECLINED":MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.noThanks, 3, GlobalVariables.variableReference.sessionID , GlobalVariables.variableReference.sessionIDValue, GlobalVariables.variableReference.userID , GlobalVariables.variableReference.userIDValue , GlobalVariables.variableReference.sessionCount , GlobalVariables.variableReference.sessionCountValue);
			Debug.Log ("Declined Option pickied");
			// Declining stores its own timestamp and clears any remind date, so only one date is
			// kept at a time.
			PlayerPrefs.SetString ("DeclinedDate", DateTime.Now.ToBinary().ToString());
			PlayerPrefs.DeleteKey ("RemindDate");
			
			break;
		}

	}
	void OnMessageClose(){
		Debug.Log ("***OnMessageClose");
		// Only the scene named "AssetDownloadScene" resumes time and retries the download.
		if (SceneManager.GetActiveScene ().name == "AssetDownloadScene") {
			Debug.Log ("Retry Tapped");
			checkIfAlertWindowIsActive = false;
			Time.timeScale = 1;
			if (OnTriggerStartDownloadProcess != null) {
				OnTriggerStartDownloadProcess ();	
			}
			// Set again after the subscribers run, so a handler that changed the time scale is
			// overridden back to 1.
			Time.timeScale = 1;
		}

	}
}
