/*
 * Keeps game-wide values in one object that survives scene loads: Inspector-set daily bonus
 * amounts, event name strings, and the player's stored user ID, session count and a fresh session
 * ID. Start keeps only the first instance in variableReference and destroys later copies. It then
 * loads or creates the user record in PlayerPrefs and passes the user ID to
 * MyFlurryScript.flurryReference.
 */
using UnityEngine;

public class GlobalVariables : MonoBehaviour {

	/// <summary>
	/// Points to the first instance whose Start ran, and other scripts read the shared values
	/// through it.
	/// </summary>
	public static GlobalVariables variableReference;

	/// <summary>
	/// Start assigns label strings to sessionID, userID and sessionCount, while the values they
	/// name live in the matching ...Value fields.
	/// </summary>
	public string sessionID, userID;
	public string userIDValue, sessionIDValue, sessionCount, sessionCountValue;
	
	//Daily Bonus
	public int day1Bonus,day2Bonus,day3Bonus,day4Bonus;

	[Header ("Must[Maximum-Minimum=1000]->Code done like that ")]
	public int day5BonusMinLimit,day5BonusMaxLimit;
	
	[HideInInspector]
	public string 
		home_Play 								 							= "HomePlayButton",  
		home_MoreGames  	 					= "HomeMoreGamesButton",  
		cardSelection_Play  	 					= "CardSelectionPlayButton",    
		cardSelection_Settings   	 				 = "CardSelectionSettingsButton",
		cardSelection_Credits	 					 = "CardSelectionCreditsButton",
		cardSelection_Home   	 					 = "CardSelectionHomeButton",
		cardSelection_ReachedMinimum 				= "CardSelectionOutOfCoinsScenario",
		gamePlay_Pause 							 							 = "GamePlayPausedDuration",
		gamePlay_ReferenceOpened   	 				 = "GamePlayWithBingoBoardDuration",
		gamePlay_ReferenceClosed 					 = "GamePlayWithoutBingoBoardDuration";

	/// <summary>
	/// Unlike the hidden strings around it, this one shows in the Inspector, so a value saved in
	/// the scene replaces this default.
	/// </summary>
	public string
		gamePlay_Settings  			 			   	 		 = "GamePlaySettingsButton";

	[HideInInspector]
	public string
		gamePlay_Credits   					 					 = "GamePlayCreditsButton",
		gamePlay_Back  					 						 = "GamePlayBackButton",
		gamePlay_EndGame 							 					= "GamePlayEndGameButton",
		gamePlay_PlayAgain  	 						 	= "GamePlayAgainPlayingButton",
		gamePlay_GameWin  						 			= "GamePlayGameWinScenarion",
		gamePlay_GameLoss 							 		 	= "GamePlayGameLossScenario",
		gamePlay_Bingo 						 						 	= "GamePlaySingleBingoScenario",
		gamePlay_DoubleBingo   		 				= "GamePlayDoubleBingoScenario",
		gamePlay_TripleBingo 							 		 = "GamePlayTripleBingoScenario",
		gamePlay_MegaBingo 						 			= "GamePlayMegaBingoScenario",
		gamePlay_BonousBingo 						    = "GamePlayBonousBingoScenario",
		cardPlayed   					 						 	 = "CountofCardsPlayed",
		betPerCard  						 						 	= "BetPerCard",
		totalWin 							 	 							= "TotalWininSinglGame",
		finalScore 						 						 	 = "FinalScoreofUser",
		 homeScene 						 					 			  = "HomeSceneDuration",
		cardSelectionScene  					 	= "CardSelectionSceneDuration",
		gamePlayScene								= "GamePlaySceneDuration",
		
		rateUs  						 				 		 = "RateUsButton",
		remindMeLater    		 			 = "RemindMeLaterButton",
		noThanks   						 				 = "NoThanksButton",
		purchaseButton 					 			= "PurchaseButton",
		restoreButton  						 		= "RestoreButton",
		purchaseSuccessfull				= "PurchaseSuccessfull",
		
		freeCoinsButton    			 = "FreeCoinsButton",
		coinsAdded   					  			 = "CoinsAdded",
		coinsnotadded  					 	 	 = "CoinsNotAdded",
		bgLow   						 						 = "BgLow(<20)",
		bgmedium  						 				 = "BgMedium(20-70)",
		bgHigh   						 						 = "BgHigh(>70)",
		sfxLow 				   						 		 = "SfxLow(<20)",
		sfxedium 			   				  		 = "SfxMedium(20-70)",
		sfxHigh               = "SfxHigh(>70)",

		row_Bingo    					 					 = "Row_Bingo",
		column_Bingo    		 				 = "column_Bingo",
		rightCross_Bingo    				 = "RightCross_Bingo",
		leftCross_Bingo    				 = "LeftCross_Bingo",
		corner_Bingo    						 = "Corner_Bingo",

		dailyBonus  							 		 		= "DailyBonus",
		dailyBonus_Day  						 	    = "DailyBonus_Day",
		dailyBonus_BonusAwarded			= "DailyBonus_BonusAwarded",
		noOfTimePlayedInSession		 = "NoOfTimePlayedInSession",
		gameLoseCount  						 		= "GameLoseCount",
		gameWonCount 							 			 = "gameWonCount",
		userLifeTimeDetails  				 = "UserLifeTimeDetails",

		multiPlayerGamePlay 					= "MultiPlayerGamePlay",
		mp_noOfTimePlayedInSession			= "MP_NoOfTimePlayedInSession",
		multiplayer_Win				= "Multiplayer_Win",
		multiplayer_Lose = "Multiplayer_Lose",
		multiplayer_UserLifeTimeDetails = "Multiplayer_UserLifeTimeDetails",
		mp_GameLoseCount = "Mp_GameLoseCount",
		mp_GameWonCount = "Mp_GameWonCount",
		multiplayerModeSelection = "MultiplayerModeSelection",
		offlineModeSelection = "offlineModeSelection",
		playwithRandomClick = "PlaywithRandomClick",
		playwithRandomClose = "PlaywithRandomClose";

	
	// Use this for initialization
	void Start () {

		sessionID			 							 	   = "SessionID"; 
		userID  										 = "UserID";
		sessionCount = "SessionCount";

		//If  variable reference is null, assign the script to variable reference
		if (variableReference == null)
		{variableReference  =  this;}

		//If  re-assigned variable reference is not same, destroy the script
		else if (variableReference != this && variableReference != null)
		{
		// The copy removes its whole GameObject and returns at once, so reloading a scene never
		// raises the stored session count again or makes a second user ID.
		Destroy(gameObject);
		return;
		}
		
		//If  re-assigned variable reference is same, don't destroy on load

		DontDestroyOnLoad(gameObject);
		
		//MAKING SURE USER DETAILS ARE LOADED
		
		//If the saved user exists
		if (PlayerPrefs.HasKey("UserID"))
		{
			userIDValue 						  		= PlayerPrefs. GetString("UserID");
			// GetInt gives 0 for a missing key, so if only the ID was saved the count restarts at
			// 1.
			int sessionCountGot = PlayerPrefs.GetInt("sessionCountinNumber");
			sessionCountGot++;
			PlayerPrefs.SetInt("sessionCountinNumber", sessionCountGot);
			// The value is read back after the write, so a stored 3 becomes 4 and
			// sessionCountValue is "4".
			sessionCountValue = PlayerPrefs.GetInt("sessionCountinNumber").ToString();
			// This reads the static MyFlurryScript.flurryReference, which must already be set when
			// this Start runs, as must the matching call below.
			MyFlurryScript.flurryReference.SetUserID(userIDValue);	
		}
		else
		{
			// On the first run the count starts at "1" and a new ID is stored under "UserID", so
			// later runs take the branch above.
			sessionCountValue = "1";
			userIDValue 						  	= CreateUserID();
			PlayerPrefs.SetInt ("sessionCountinNumber", 1);
			PlayerPrefs.SetString("UserID", userIDValue); 
			MyFlurryScript.flurryReference.SetUserID(userIDValue);	
		}
	

		// A new session ID is made each time the first instance starts, and it is not written to
		// PlayerPrefs here.
		sessionIDValue		    							   = CreateSessionID();
	}
	
	
	public string CreateUserID()
	{string hours, minutes, seconds, smallNumber, largeNumber, firstLetters, secondLetters;

	int firstLength, secondLength, firstStart, secondStart;

	string letters = "acegikmoqsuwybdfhjlnprtvxz";

	// Integer Random.Range excludes its max, so lengths are 2 to 4 and starts are 1 to 17, and a
	// slice ends by index 21 inside the 26-letter string.
	firstLength =Random.Range(2,5);
	firstStart 					= Random.Range (1,18);
	firstLetters 										 = letters.Substring(firstStart, firstLength);

	secondLength =Random.Range(2,5);
	secondStart 					= Random.Range (1,18);
	secondLetters 						  = letters.Substring(secondStart, secondLength);


	// Clock parts are not zero padded, so 9:05:07 adds "9", "5" and "7".
	hours 		= System.DateTime.Now.TimeOfDay.Hours.ToString();
	minutes  		= System.DateTime.Now.TimeOfDay.Minutes.ToString();
	seconds  		= System.DateTime.Now.TimeOfDay.Seconds.ToString();
	smallNumber 		=(Random.Range(1, 100)).ToString();
	largeNumber 		 = (Random.Range(500, 600)).ToString();
	// For example, 14:05:09 with firstLetters "ik", smallNumber "42", largeNumber "517" and
	// secondLetters "yb" gives "145ik429517yb".
	return hours+minutes+firstLetters+smallNumber+seconds+largeNumber+secondLetters;
	}
	
	public string CreateSessionID()
	{
		string hours, smallNumber, largeNumber;
		// The ID is a 1-99 number, then the hour, then a 500-599 number, so 42, 14 and 517 give
		// "4214517".
		smallNumber 		=(Random.Range(1, 100)).ToString();
		largeNumber 		 = (Random.Range(500, 600)).ToString();
		hours  		= System.DateTime.Now.TimeOfDay.Hours.ToString();
		return smallNumber+hours+largeNumber;}
}
