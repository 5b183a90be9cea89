/*
 * Runs a five-day daily-bonus panel whose state lives in PlayerPrefs, with EnabledButton,
 * BonusAvailable and DayCount passed straight through to keys. On the first Update after loading,
 * or after focus returns while the panel is open, HashKeyCheck, EnabledButtonFunction and
 * GetDaysPassed rebuild the panel from storage and either open the next day or restart at day one.
 * A claim through DailyBonusDispensed credits coins, opens a window ending at the next midnight
 * and advances DayCount. Update then counts down and unlocks the next button.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using MenuScene;
using General;

public class DailyBonusScript : MonoBehaviour
{
	//=============================================================================
	//public variables
	//=============================================================================
	public Text timer;
	/// <summary>
	/// Indexed 0–4 for days 1–5; each button has children named Active, Disable and De-Active,
	/// toggled by name below to show the open, claimed and locked looks.
	/// </summary>
	public GameObject[] buttons;
	/// <summary>
	/// Entries 0–3 get fixed day 1–4 amounts in Start; entry 4 gets its text at claim time because
	/// the day-5 amount is random.
	/// </summary>
	public GameObject[] coinsDispensedAnimation;
	public Animator[] day5Animations;
	public MainMenuScript  refForMainMenuScript;
	public GameObject BonusAvailableText;
	public GameObject CountDownTimer;
	public GameObject clock;
	public Animator[] boxAnimationsForDay1to4;
	public Text todayText;
	public Text tommorowText;
	public Transform day5Text_Display;
	public Transform reSetText_Position;
    public Text[] BonusValuesinText;
    /// <summary>
    /// Static, restored in Start from the presence of the is5PlusDay key; while true, Update
    /// reapplies ManageDay5 every frame, and DailyBonusStatus("Available") clears both flag and
    /// key.
    /// </summary>
    public static bool isDay5ClaimedToday;
    //=============================================================================
    //private variables
    //=============================================================================
    public bool executeTheInitialFunctions = true;
	/// <summary>
	/// Start and end of the current claim window as saved under the DateInitialized keys;
	/// SetStartDate makes them consecutive midnights.
	/// </summary>
	private DateTime startDate;
	private DateTime endDate;
	private DateTime today;
	bool isDailyBonusDispensed;
	int valueOfDateComparision;
	
	void Start ()
	{
		coinsDispensedAnimation [0].GetComponent<Text>().text = "+" + GlobalVariables.variableReference.day1Bonus;
		coinsDispensedAnimation [1].GetComponent<Text>().text = "+" + GlobalVariables.variableReference.day2Bonus;
		coinsDispensedAnimation [2].GetComponent<Text>().text = "+" + GlobalVariables.variableReference.day3Bonus;
		coinsDispensedAnimation [3].GetComponent<Text>().text = "+" + GlobalVariables.variableReference.day4Bonus;
        //Setting Bonus Values on the Buttons
        BonusValuesinText[0].text = "+" + GlobalVariables.variableReference.day1Bonus;
        BonusValuesinText[1].text = "+" + GlobalVariables.variableReference.day2Bonus;
        BonusValuesinText[2].text = "+" + GlobalVariables.variableReference.day3Bonus;
        BonusValuesinText[3].text = "+" + GlobalVariables.variableReference.day4Bonus;
        if (PlayerPrefs.HasKey("is5PlusDay")) {
            isDay5ClaimedToday = true;
        }
    }

	void Update ()
	{
		
		// Order matters: HashKeyCheck loads the dates and dispensed flag that GetDaysPassed reads,
		// and EnabledButtonFunction paints the saved day before GetDaysPassed may advance or reset
		// it.
		if (executeTheInitialFunctions == true) {
			executeTheInitialFunctions = false;
			HashKeyCheck ();
			EnabledButtonFunction ();
			GetDaysPassed ();
			UnityEngine.Debug.Log ("StartOfDailyBonus+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
		}
		if (isDailyBonusDispensed == true) {
		
			// endDate is the midnight after the claim day, so the countdown ends at midnight
			// rather than a full day after the claim.
			TimeSpan countDownTimespan = endDate.Subtract (System.DateTime.Now);

			int sec = (int)countDownTimespan.TotalSeconds;
			// Example: 3725 seconds gives 1, (3725/60)%60 = 2 and 3725%60 = 5, shown as 01:02:05;
			// once time runs out, one negative value is written before the check below stops the
			// countdown.
			string time = string.Format ("{0:00}:{1:00}:{2:00}", sec / 3600, (sec / 60) % 60, sec % 60);
			timer.text = time;
			if (countDownTimespan.TotalSeconds < 0) {
				isDailyBonusDispensed = false;

				PlayerPrefs.SetString ("isDailyBonusDispensed", "False");
				BonusAvailable = "True";
				// Example: with EnabledButton "5" after a day-5 claim this stores 6,
				// ManagingButtons writes "5" back because BonusAvailable is now "True", and
				// TextChange, re-reading the property, gets 5.
				EnabledButton = (System.Int32.Parse (EnabledButton) + 1).ToString ();
				ManagingButtons (System.Int32.Parse (EnabledButton));
				TextChange (System.Int32.Parse (EnabledButton));
				// DayCount 6 means day 5 was claimed, so days 1–4 are greyed and button 5 is
				// reopened for another day-5 claim.
				if (DayCount == 6) {
					DispensedDays (DayCount - 1);
					ManagingButtons (5);
				}

				DailyBonusStatus ("Available");

			}
		}
		if ( Input.GetKeyDown (KeyCode.Escape)) {
			GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.SelectBtn);
			GameControllerScript.gameController.isPaused = false;
			GameControllerScript.gameController.isDailyBonusScreenEnabled = false;
			Debug.Log ("this.gameObject   " + this.gameObject.name);
			this.gameObject.SetActive (false);
		}
        if (isDay5ClaimedToday) {
            ManageDay5();
        }
	}

    /// <summary>
    /// Shows day 5 as claimed today: the tomorrow label sits on the day-5 display point, the today
    /// label is hidden, button 5 shows only De-Active and the day-5 box keeps animating.
    /// </summary>
    void ManageDay5() {
        tommorowText.transform.position = new Vector3(day5Text_Display.transform.position.x, day5Text_Display.transform.position.y, day5Text_Display.transform.position.z);
        todayText.gameObject.SetActive(false);
        tommorowText.gameObject.SetActive(true);

        buttons[4].transform.FindChild("Active").gameObject.SetActive(false);
        buttons[4].transform.FindChild("Disable").gameObject.SetActive(false);
        buttons[4].transform.FindChild("De-Active").gameObject.SetActive(true);
        day5Animations[0].enabled = true;
        day5Animations[0].Play("DailyBonus_DayBoxAnimation");
    }

	/// <summary>
	/// Unity passes true when the app gains focus; if the bonus panel is open then, the restore
	/// pass runs again on the next Update.
	/// </summary>
	void OnApplicationFocus (bool pauseStatus)
	{
	      
		if (pauseStatus == true && GameControllerScript.gameController.isDailyBonusScreenEnabled == true) { 
				
			executeTheInitialFunctions = true;
		}
	}

	/// <summary>
	/// A missing BonusAvailable key means a first run and marks the bonus available. The start date
	/// is read whenever the end key exists, and isDailyBonusDispensed keeps its current value when
	/// its key is absent.
	/// </summary>
	void HashKeyCheck ()
	{
		if (!PlayerPrefs.HasKey ("BonusAvailable")) {

			BonusAvailable = "True";
			DailyBonusStatus ("Available");

		} else {
			if (BonusAvailable == "True") {
				DailyBonusStatus ("Available");
				
			} else {
				DailyBonusStatus ("Dispensed");
			}
		}
		
		if (PlayerPrefs.HasKey ("DateInitialized_End")) {
			endDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("DateInitialized_End"));
			startDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("DateInitialized_Start"));
			Debug.Log ("*****************StartDate " + startDate);
			Debug.Log ("*****************endDate " + endDate);
		} 
		if (PlayerPrefs.HasKey ("isDailyBonusDispensed")) {
			string tempIsDailyBonusDispensed = PlayerPrefs.GetString ("isDailyBonusDispensed");
			if (tempIsDailyBonusDispensed == "True") {
				isDailyBonusDispensed = true;
			} else {
				isDailyBonusDispensed = false;
				
			}
		}
	}

	/// <summary>
	/// Places the today and tomorrow labels for the 1-based open day: number 2 puts today under
	/// buttons[1] and tomorrow under buttons[2]; at 4 tomorrow moves to the day-5 point, at 5 only
	/// today shows there, and above 5 nothing changes.
	/// </summary>
	public void TextChange (int number)
	{
		if (number < 5) {

			tommorowText.gameObject.SetActive (true);
			// Local positions are reset first and SetParent keeps local coordinates
			// (worldPositionStays false), so both labels land at this offset under their new
			// button.
			todayText.transform.localPosition = new Vector3 (reSetText_Position.transform.localPosition.x, reSetText_Position.transform.localPosition.y, reSetText_Position.transform.localPosition.z);
			tommorowText.transform.localPosition = new Vector3 (reSetText_Position.transform.localPosition.x, reSetText_Position.transform.localPosition.y, reSetText_Position.transform.localPosition.z);
	
			todayText.transform.SetParent (buttons [number - 1].transform, false);
			tommorowText.transform.SetParent (buttons [number].transform, false);
			if (number == 4) {
				tommorowText.transform.position = new Vector3 (day5Text_Display.transform.position.x, day5Text_Display.transform.position.y, day5Text_Display.transform.position.z);
			}
		} else if (number == 5) {
			todayText.transform.SetParent (buttons [number - 1].transform, false);
			todayText.transform.position = new Vector3 (day5Text_Display.transform.position.x, day5Text_Display.transform.position.y, day5Text_Display.transform.position.z);
			todayText.gameObject.SetActive (true);
			tommorowText.gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// DayCount equal to EnabledButton means that day is still open; DayCount one ahead means it
	/// was claimed, so DispensedDays greys the days before DayCount. Example: EnabledButton "3"
	/// with DayCount 4 greys buttons 1–3.
	/// </summary>
	void EnabledButtonFunction ()
	{
		if (!PlayerPrefs.HasKey ("EnabledButton")) {
			EnabledButton = "1";
			TextChange (System.Int32.Parse (EnabledButton));
			DayCount = 1;
			PlayingBoxAnimations (DayCount);
			ManagingButtons (System.Int32.Parse (EnabledButton));
		} else {
			TextChange (System.Int32.Parse (EnabledButton));

			PlayingBoxAnimations (DayCount);
			if (EnabledButton == DayCount.ToString ()) {
		
				ManagingButtons (System.Int32.Parse (EnabledButton));
				DispensedDays (DayCount);
			} else {
				// DayCount 6 follows a day-5 claim; if the window has since opened, days 1–4 are
				// greyed and button 5 made interactable again, otherwise all five are greyed.
				if (DayCount != 6) {
					DispensedDays (DayCount);
				} else {
					if (BonusAvailable == "True") {
						DispensedDays (DayCount - 1);
                        buttons[4].GetComponent<Button>().interactable = true;
                    } else {
						
						DispensedDays (DayCount);
					}
					
				}
			}
		}
	}

	/// <summary>
	/// If the window expired and today is exactly the day after startDate, the next day opens as in
	/// Update; if today is later still, the streak restarts at day 1. Example: a claim on day D
	/// opens D+1 when visited on D+1 but resets when first visited on D+2.
	/// </summary>
	void GetDaysPassed ()
	{
		if (isDailyBonusDispensed == true) {
			TimeSpan remainingTimeSpan = endDate.Subtract (System.DateTime.Now);
			if (remainingTimeSpan.TotalSeconds < 0) {

				if (System.DateTime.Today.Date == startDate.AddDays (1).Date) {
					isDailyBonusDispensed = false;
					PlayerPrefs.SetString ("isDailyBonusDispensed", "False");
					DailyBonusStatus ("Available");
					BonusAvailable = "True";
					EnabledButton = (System.Int32.Parse (EnabledButton) + 1).ToString ();
					ManagingButtons (System.Int32.Parse (EnabledButton));
					TextChange (System.Int32.Parse (EnabledButton));
					if (DayCount == 6) {
						DispensedDays (DayCount - 1);
						ManagingButtons (5);
					}
					UnityEngine.Debug.Log ("Day Completed");
				}
			}
		}

		// With no saved dates startDate stays DateTime.MinValue, so this reset branch also runs on
		// a first launch.
		if (System.DateTime.Today.Date > startDate.AddDays (1).Date) {
			isDailyBonusDispensed = false;
			PlayerPrefs.SetString ("isDailyBonusDispensed", "False");
			DailyBonusStatus ("Available");
			BonusAvailable = "True";
			EnabledButton = "1";
			DayCount = 1;
			DispensedDays (0);
			ManagingButtons (System.Int32.Parse (EnabledButton));
			TextChange (System.Int32.Parse (EnabledButton));
			PlayingBoxAnimations (DayCount);
		}	
	}

	/// <summary>
	/// Keeps a saved window if both keys exist, otherwise starts one at today's midnight ending at
	/// the next, and marks the bonus dispensed either way. ManagingTasksAfterBonusDispensed deletes
	/// both keys before calling, so from there a fresh window is always written.
	/// </summary>
	void SetStartDate ()
	{
			
		if (PlayerPrefs.HasKey ("DateInitialized_End") && PlayerPrefs.HasKey ("DateInitialized_Start")) {

			endDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("DateInitialized_End"));
			startDate = System.Convert.ToDateTime (PlayerPrefs.GetString ("DateInitialized_Start"));

		} else {			
			DateTime dtStart = System.DateTime.Today;
			DateTime dtEnd = dtStart.AddDays (1);
			endDate = dtEnd;
			startDate = dtStart;
			PlayerPrefs.SetString ("DateInitialized_Start", startDate.ToString ());
			PlayerPrefs.SetString ("DateInitialized_End", endDate.ToString ());
		}
		isDailyBonusDispensed = true;
		PlayerPrefs.SetString ("isDailyBonusDispensed", "True");
		
	}
	
	/// <summary>
	/// Dispatches on the pressed button's GameObject name; other names only play the sound. Each
	/// case credits coins, restarts the window, shows the coin label, moves DayCount to the next
	/// day, repaints and logs an analytics event with the day and amount.
	/// </summary>
	public void DailyBonusDispensed (GameObject buttonPressed)
	{
		GameControllerScript.gameController.PlaySoundEffects (GameControllerScript.AudioEffect.SelectBtn);
		switch (buttonPressed.name) {
		case "Day1":
			// The stored day counter is set to 1 here and 4 on day 4; day 5 adds one, so repeated
			// day-5 claims report 5, 6, 7 and on.
			PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.daiyBonusDayCount, 1);
			refForMainMenuScript.AddDailyBonusToFinalCoins (GlobalVariables.variableReference.day1Bonus);
			ManagingTasksAfterBonusDispensed ();
			coinsDispensedAnimation [0].SetActive (true);
			DayCount = 2;
			PlayingBoxAnimations (DayCount);
			DispensedDays (DayCount);
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.dailyBonus, 4,
         							GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
         							GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
         							GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
         							GlobalVariables.variableReference.dailyBonus_Day, "1", 
         							GlobalVariables.variableReference.dailyBonus_BonusAwarded, GlobalVariables.variableReference.day1Bonus.ToString (), null, null,
         							null, null, null, null
         		);
        break;
		case "Day2":
			refForMainMenuScript.AddDailyBonusToFinalCoins (GlobalVariables.variableReference.day2Bonus);
			ManagingTasksAfterBonusDispensed ();
			coinsDispensedAnimation [1].SetActive (true);
			DayCount = 3;
			PlayingBoxAnimations (DayCount);
			DispensedDays (DayCount);
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.dailyBonus, 4,
         							GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
         							GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
         							GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
         							GlobalVariables.variableReference.dailyBonus_Day, "2", 
         							GlobalVariables.variableReference.dailyBonus_BonusAwarded, GlobalVariables.variableReference.day2Bonus.ToString (), null, null,
         							null, null, null, null
         		);
        break;
		case "Day3":
			
			refForMainMenuScript.AddDailyBonusToFinalCoins (GlobalVariables.variableReference.day3Bonus);
			ManagingTasksAfterBonusDispensed ();
			coinsDispensedAnimation [2].SetActive (true);
			DayCount = 4;
			PlayingBoxAnimations (DayCount);
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.dailyBonus, 4,
         							GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
         							GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
         							GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
         							GlobalVariables.variableReference.dailyBonus_Day, "3", 
         							GlobalVariables.variableReference.dailyBonus_BonusAwarded, GlobalVariables.variableReference.day3Bonus.ToString (), null, null,
         							null, null, null, null
         		);
			DispensedDays (DayCount);
        break;
		case "Day4":
			PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.daiyBonusDayCount, 4);
			refForMainMenuScript.AddDailyBonusToFinalCoins (GlobalVariables.variableReference.day4Bonus);
			ManagingTasksAfterBonusDispensed ();
			coinsDispensedAnimation [3].SetActive (true);
			DayCount = 5;
			PlayingBoxAnimations (DayCount);
			DispensedDays (DayCount);
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.dailyBonus, 4,
         							GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
         							GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
         							GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
         							GlobalVariables.variableReference.dailyBonus_Day, "4", 
         							GlobalVariables.variableReference.dailyBonus_BonusAwarded, GlobalVariables.variableReference.day4Bonus.ToString (), null, null,
         							null, null, null, null
         		);
			
			break;
		case "Day5":
			int daysCompleted = PlayerPrefs.GetInt (PlayerPrefStats.playerPrefInstance.daiyBonusDayCount)+1;
			PlayerPrefs.SetInt (PlayerPrefStats.playerPrefInstance.daiyBonusDayCount, daysCompleted);
			int Day5Bonus = SurpriseChest ();

			refForMainMenuScript.AddDailyBonusToFinalCoins (Day5Bonus);
			ManagingTasksAfterBonusDispensed ();
			coinsDispensedAnimation [4].GetComponent<Text> ().text = "+" + Day5Bonus.ToString ();
			// Deactivating then activating re-enables the label even when it is still active from
			// an earlier claim.
			coinsDispensedAnimation [4].SetActive (false);
			coinsDispensedAnimation [4].SetActive (true);
			DayCount = 6;
			DispensedDays (DayCount);
            // Persists the day-5 claim so Start can restore isDay5ClaimedToday on a later launch.
            PlayerPrefs.SetInt("is5PlusDay", 1);
            if (PlayerPrefs.HasKey("is5PlusDay")) {
                Debug.Log(" available is5PlusDay");
            }
			MyFlurryScript.flurryReference.EventWithParameters (GlobalVariables.variableReference.dailyBonus, 4,
         							GlobalVariables.variableReference.sessionID, GlobalVariables.variableReference.sessionIDValue,
         							GlobalVariables.variableReference.userID, GlobalVariables.variableReference.userIDValue,
         							GlobalVariables.variableReference.sessionCount, GlobalVariables.variableReference.sessionCountValue,
         							GlobalVariables.variableReference.dailyBonus_Day, PlayerPrefs.GetInt (PlayerPrefStats.playerPrefInstance.daiyBonusDayCount).ToString (),
         							GlobalVariables.variableReference.dailyBonus_BonusAwarded, Day5Bonus.ToString (), null, null,
         							null, null, null, null
         		);
        break;

		}
	}
	
	/// <summary>
	/// Deleting the date keys first makes SetStartDate open a new window from today; BonusAvailable
	/// "False" keeps later restores showing the countdown.
	/// </summary>
	void ManagingTasksAfterBonusDispensed ()
	{
		PlayerPrefs.DeleteKey ("DateInitialized_End");
		PlayerPrefs.DeleteKey ("DateInitialized_Start");
		SetStartDate ();
		DailyBonusStatus ("Dispensed");
		BonusAvailable = "False";

	}

	/// <summary>
	/// Switches between countdown and available looks; other strings do nothing. Becoming available
	/// also ends the day-5 claimed state in memory and in PlayerPrefs.
	/// </summary>
	void DailyBonusStatus (string status)
	{
		switch (status) {
		case "Dispensed":
			timer.gameObject.SetActive (true);
			CountDownTimer.SetActive (true);
			BonusAvailableText.SetActive (false);
			clock.SetActive (true);
				break;
		case "Available":
			timer.gameObject.SetActive (false);
			BonusAvailableText.SetActive (true);
			CountDownTimer.SetActive (false);
			clock.SetActive (false);
                isDay5ClaimedToday = false;
                PlayerPrefs.DeleteKey("is5PlusDay");
                break;
		}
	}

	/// <summary>
	/// Makes the button for the 1-based day interactable with Active shown and leaves the others
	/// untouched. Above 5 while the bonus is available, the day is clamped to 5 and saved; above 5
	/// otherwise, no button matches.
	/// </summary>
	void ManagingButtons (int count)
	{

		UnityEngine.Debug.Log ("Count&&&&&&&&&&& " + count);
		if (count > 5 && BonusAvailable == "True") {
			EnabledButton = "5";
			buttons [4].transform.FindChild ("Active").gameObject.SetActive (true);
			buttons [4].transform.FindChild ("Disable").gameObject.SetActive (false);
			buttons [4].transform.FindChild ("De-Active").gameObject.SetActive (false);
			count = System.Int32.Parse (EnabledButton);
		}
		
		
		for (int i = 1; i <= 5; i++) {
			if (i == count) {
				buttons [i - 1].GetComponent<Button> ().interactable = true;
				if (count != 5) {
					buttons [i - 1].transform.FindChild ("Active").gameObject.SetActive (true);
                    buttons[i-1].transform.FindChild("De-Active").gameObject.SetActive(false);
				} else {
					UnityEngine.Debug.Log ("Button " + i);
					buttons [i - 1].transform.FindChild ("De-Active").gameObject.SetActive (false);
					buttons [i - 1].transform.FindChild ("Active").gameObject.SetActive (true);

				}
			}
		}
	}

	/// <summary>
	/// Count 0 locks all five buttons with De-Active shown. Otherwise buttons before count become
	/// non-interactable with Disable shown: count 3 greys buttons 1 and 2 and leaves 3–5 as they
	/// were.
	/// </summary>
	void DispensedDays (int count)
	{
		
		if (count == 0) {
			for (int i = 1; i <= 5; i++) {
				buttons [i - 1].GetComponent<Button> ().interactable = false;
				buttons [i - 1].transform.FindChild ("Active").gameObject.SetActive (false);

				buttons [i - 1].transform.FindChild ("Disable").gameObject.SetActive (false);
				buttons [i - 1].transform.FindChild ("De-Active").gameObject.SetActive (true);
			}
			
			return;
		}
		for (int i = 1; i <= 5; i++) {
			if (i <= count - 1) {
				buttons [i - 1].GetComponent<Button> ().interactable = false;
				buttons [i - 1].transform.FindChild ("Active").gameObject.SetActive (false);

				buttons [i - 1].transform.FindChild ("Disable").gameObject.SetActive (true);
				UnityEngine.Debug.Log ("Button no :" + i);
					buttons [i - 1].transform.FindChild ("De-Active").gameObject.SetActive (false);
				
			} 
		}
	}

	/// <summary>
	/// Returns the last of many draws; UnityEngine.Random.Range with int arguments excludes the
	/// upper bound, so the result is 1–99.
	/// </summary>
	int RandomNumberBasedOnProbability ()
	{
		
		int randomNumber = 0;
		for (int i = 0; i < 1000000; i++) {
			randomNumber = UnityEngine.Random.Range (1, 100);

		}
		return randomNumber;
	}
	
	/// <summary>
	/// Returns min plus 100 times a multiplier from 0 to 10, chosen by bands of the 1–99 draw: 50
	/// values give 0–4, 20 give 5–6, and 10, 10, 5 and 4 give 7, 8, 9 and 10. Example: min 1000 and
	/// draw 75 return 1700.
	/// </summary>
	public int SurpriseChest ()
	{
		UnityEngine.Debug.Log ("********************************SurpriseChest");
		
		int max = GlobalVariables.variableReference.day5BonusMaxLimit;
		int min = GlobalVariables.variableReference.day5BonusMinLimit;
		int bonusRange = 100;
		int randomNumber = RandomNumberBasedOnProbability ();
		int randomMultiplier;
		if (randomNumber <= 50) {
			UnityEngine.Debug.Log ("1500 to 1900");
			randomMultiplier = UnityEngine.Random.Range (0, 5);
			
			return randomMultiplier * bonusRange + min;
				
		} else if (randomNumber <= 70) {
			UnityEngine.Debug.Log ("2000 to 2100 ");
			randomMultiplier = UnityEngine.Random.Range (5, 7);
			return randomMultiplier * bonusRange + min;
				
		} else if (randomNumber <= 80) {
			UnityEngine.Debug.Log ("2200");
			
			return 7 * bonusRange + min;
				
		} else if (randomNumber <= 90) {
			UnityEngine.Debug.Log ("2300");
			return 8 * bonusRange + min;
				
		} else if (randomNumber <= 95) {
			UnityEngine.Debug.Log ("2400");
			return 9 * bonusRange + min;
				
		} else {
			UnityEngine.Debug.Log ("2500");
			return 10 * bonusRange + min;
		}
		
	}

	public void DisablingAllCoinDispensingAnimations ()
	{
		foreach (GameObject item in coinsDispensedAnimation) {
			item.SetActive (false);
		}
	}

	/// <summary>
	/// Day 5 right after a day-4 claim, while EnabledButton is still "4", stops box 4 and starts
	/// the day-5 animator. For days 1–4 only that box plays and the others, day 5 included, are
	/// disabled; above 5, button 5 gets its Active look.
	/// </summary>
	void PlayingBoxAnimations (int number)
	{
		UnityEngine.Debug.Log ("Playing Box Animations " + (number - 1));
		if (number <= 5) {
			if (number == 5 && EnabledButton == "4") {
				boxAnimationsForDay1to4 [3].enabled = false;
				day5Animations [0].enabled = true;
				day5Animations [0].Play ("DailyBonus_DayBoxAnimation");
			} else {
				for (int i = 0; i < 4; i++) {
					if (i == number - 1) {
						boxAnimationsForDay1to4 [i].enabled = true;
						boxAnimationsForDay1to4 [i].Play ("DailyBonus_DayBoxAnimation");
					} else {
					
						boxAnimationsForDay1to4 [i].enabled = false;
						day5Animations [0].enabled = false;
					}
				
				}
			}
		} else {
			buttons [4].transform.FindChild ("Active").gameObject.SetActive (true);
			buttons [4].transform.FindChild ("Disable").gameObject.SetActive (false);
			buttons [4].transform.FindChild ("De-Active").gameObject.SetActive (false);
			
		}
	}
	
	#region Properties
	#region EnabledButton
	/// <summary>
	/// Current open day as a string; callers parse it with Int32.Parse, and EnabledButtonFunction
	/// writes "1" when the key is absent.
	/// </summary>
	public string EnabledButton {
		get {
			return UnityEngine.PlayerPrefs.GetString ("EnabledButton");
		} set {
            UnityEngine.PlayerPrefs.SetString ("EnabledButton", value);
		}
	}
	#endregion
	#region BonusAvailable
	public string BonusAvailable {
		get {
			return UnityEngine.PlayerPrefs.GetString ("BonusAvailable");
		} set {
            UnityEngine.PlayerPrefs.SetString ("BonusAvailable", value);
		}
	}
	#endregion
	#region DayCount
	/// <summary>
	/// Next day to claim: 1–5, or 6 after a day-5 claim; a missing key reads as 0.
	/// </summary>
	public int DayCount {
		get {
			return UnityEngine.PlayerPrefs.GetInt ("DayCount");
		} set {
            UnityEngine.PlayerPrefs.SetInt ("DayCount", value);
		}
	}
	#endregion
	#endregion
    
	  
}
