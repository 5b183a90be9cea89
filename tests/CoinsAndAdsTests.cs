/*
 * End-to-end checks of coins, ads, the remove-ads purchase and the rate-us prompt. Each test
 * drives a new Game through text commands such as taps, waits and network toggles, and reads the
 * printed output, PlayerPrefs, found UI objects and the pending popup in MNP. State is seeded
 * straight into PlayerPrefs between commands. game.Start followed by ToMenu is used to check what
 * a new start keeps.
 */
using System;
using System.Linq;
using Analytics;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class CoinsAndAdsTests
	{
		/// <summary>
		/// The PlayerPrefs key holding the remove-ads status; the tests write "True" there, or
		/// expect it, when ads are removed.
		/// </summary>
		static string Key => InAppStatus.playerPrefInstance.inAppPurchaseStatusForAds;

		/// <summary>From the card selection, a one-card round to its winning screen; returns what it printed.</summary>
		static string Round(Game game)
		{
			// Draining the output first means the returned text holds only what this round
			// printed.
			game.TakeOutput();
			game.Run("tap OfflineButton", "tap PlayButton", "wait 181", "tap EndGameButton", "wait 1.1");
			return game.TakeOutput();
		}

		[Fact]
		public void OutOfCoinsTheVideoAddsFiveHundredElseSaysWhy()
		{
			using var game = new Game();
			game.Run("wait 3");
			// Coins are set after the menu has loaded, so the following Play tap meets the 50-coin
			// state and shows the RewardWindow this test taps through.
			PlayerPrefs.SetInt("TotalCoin", 50);
			game.Run("tap PlayButton", "wait 0.1", "tap RewardWindow/FreeCoinsButton");
			Assert.Null(game.Find("RewardWindow"));
			Assert.True(game.Find("RewardVideoLoadingAlertScreen/LoadingBoard").activeSelf);
			game.Run("wait 1");
			Assert.Null(game.Find("RewardVideoLoadingAlertScreen"));
			Assert.Contains("[ads] interstitial shown", game.TakeOutput());
			game.Run("wait 1");
			// A second after the video the total sits strictly between the old 50 and the final
			// 550 (50 + 500), so the coins count up rather than jump; 1.1 s later the text shows
			// the full 550.
			Assert.InRange(PlayerPrefs.GetInt("TotalCoin"), 51, 549);
			game.Run("wait 1.1");
			Assert.Equal("550", game.Find<Text>("TotalCoinText").text);

			// With the network off the loading ad fails and shows FailedBoard; the next tap, still
			// offline, shows NoInternetAlert instead.
			game.Run("tap FreeCoinsButton", "network off", "wait 1");
			Assert.True(game.Find("RewardVideoLoadingAlertScreen/FailedBoard").activeSelf);
			game.Run("tap FailedBoard/CloseButton", "tap FreeCoinsButton");
			Assert.True(game.Find("RewardVideoLoadingAlertScreen/NoInternetAlert").activeSelf);
			game.Run("tap NoInternetAlert/CloseButton");
			Assert.Null(game.Find("RewardVideoLoadingAlertScreen"));

			// The 550 must survive a new start, so the reward has to be saved in PlayerPrefs, not
			// only shown.
			game.Start();
			game.ToMenu();
			Assert.Equal("550", game.Find<Text>("TotalCoinText").text);
		}

		[Fact]
		public void BannerAndWinningInterstitialStopOnceAdsAreRemoved()
		{
			using var game = new Game();
			game.Run("wait 3");
			Assert.Contains("[ads] banner shown", game.TakeOutput());
			game.Run("tap PlayButton", "wait 0.1", "tap DailyBonus/CloseButton");
			Assert.Contains("[ads] interstitial shown", Round(game));

			// Setting the key and then restarting checks that the saved status alone stops the
			// ads; the assertion below covers the restart's output and a whole round together.
			PlayerPrefs.SetString(Key, "True");
			game.Start();
			game.ToMenu();
			Assert.DoesNotContain("[ads]", game.TakeOutput() + Round(game));
		}

		[Fact]
		public void RemoveAdsIsDeclinedUnlessPaidAndRestoreFindsNothingUntilThen()
		{
			using var game = new Game();
			game.Run("wait 3", "tap StoreButton", "network off", "tap RemoveAdsButton");
			Assert.Equal("No Internet Connection", MNP.Pending.Title);
			game.Run("answer Ok", "network on");
			game.TakeOutput();
			game.Run("tap RemoveAdsButton");
			// Purchases are declined unless UnityPurchasing.PurchasesSucceed is set. The "\r"
			// characters are stripped so the "\n"-joined expected text also matches on Windows
			// line endings.
			Assert.Contains("preloader shown: Please wait | Ad Removing........\n[popup] preloader hidden\n[store] purchase removeads.nonconsumable declined",
				game.TakeOutput().Replace("\r", ""));
			Assert.False(PlayerPrefs.HasKey(Key));
			game.Run("tap RestoreButton");
			Assert.Equal("There are no items available to restore at this time.", MNP.Pending.Message);

			game.Run("answer Ok");
			UnityPurchasing.PurchasesSucceed = true;
			// The finally block turns the flag off again even if the tap throws.
			try { game.Run("tap RemoveAdsButton"); }
			finally { UnityPurchasing.PurchasesSucceed = false; }
			Assert.Equal("True", PlayerPrefs.GetString(Key));
			Assert.Contains("[ads] banner destroyed", game.TakeOutput());
			game.Run("tap RemoveAdsButton");
			Assert.Equal("This In-App purchase has already been bought.", MNP.Pending.Message);
			game.Run("answer Ok", "tap RestoreButton");
			Assert.Equal("Your purchase has been restored.", MNP.Pending.Message);
		}

		[Fact]
		public void RateUsOnTheSecondRoundThenADayAfterLaterAndTwoAfterNoThanks()
		{
			using var game = new Game();
			game.ToMenu();
			Round(game);
			Assert.Null(MNP.Pending);
			game.Run("tap PlayAgainButton", "wait 0.1");
			Round(game);
			Assert.Equal("Rate Your Experience!", MNP.Pending.Title);

			// Cleared just before answering Later, so the final check sees only the answers given
			// from here on.
			Flurry.Recorded.Clear();
			game.Run("answer Later", "tap PlayAgainButton", "wait 0.1");
			Assert.True(PlayerPrefs.HasKey("RemindDate"));
			Round(game);
			Assert.Null(MNP.Pending);
			// RemindDate holds DateTime.ToBinary as a string; moving it one day back makes the
			// reminder due on the next round.
			PlayerPrefs.SetString("RemindDate", DateTime.Now.AddDays(-1).ToBinary().ToString());
			game.Run("tap PlayAgainButton", "wait 0.1");
			Round(game);
			game.Run("answer No, Thanks", "tap PlayAgainButton", "wait 0.1");
			// Answering "No, Thanks" replaces RemindDate with DeclinedDate.
			Assert.Equal((false, true), (PlayerPrefs.HasKey("RemindDate"), PlayerPrefs.HasKey("DeclinedDate")));

			// One day after declining the prompt stays away; two days after, it appears again.
			PlayerPrefs.SetString("DeclinedDate", DateTime.Now.AddDays(-1).ToBinary().ToString());
			Round(game);
			Assert.Null(MNP.Pending);
			PlayerPrefs.SetString("DeclinedDate", DateTime.Now.AddDays(-2).ToBinary().ToString());
			game.Run("tap PlayAgainButton", "wait 0.1", "tap LikeUS/CloseButton");
			Round(game);
			game.TakeOutput();
			game.Run("answer Rate Us");
			Assert.Contains("OpenURL market://", game.TakeOutput());
			Assert.Equal((false, false), (PlayerPrefs.HasKey("RemindDate"), PlayerPrefs.HasKey("DeclinedDate")));
			GlobalVariables names = GlobalVariables.variableReference;
			string[] answers = { names.remindMeLater, names.noThanks, names.rateUs };
			// Filtered to the three answer events, the recording must hold exactly Later, No
			// Thanks and Rate Us, once each and in that order.
			Assert.Equal(answers, Flurry.Recorded.Select(r => r.Name).Where(answers.Contains));
		}
	}
}
