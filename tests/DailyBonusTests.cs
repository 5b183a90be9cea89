/*
 * Drives the daily bonus panel through simulated days. NextStart shifts every stored date back by
 * whole days and restarts, so the game sees the clock as having moved on. Claim taps a day's
 * button and returns how many coins it added. The tests cover claiming day one and the countdown
 * to midnight, days two to four followed by the random chest from day five on, and the return to
 * day one after a skipped day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using General;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class DailyBonusTests
	{
		/// <summary>
		/// The saved keys that hold dates; NextStart moves only these and skips any that have not
		/// been written yet.
		/// </summary>
		static readonly string[] StoredDates = { "DailyOncePopUp", "DateInitialized_Start", "DateInitialized_End" };

		/// <summary>The player's clock moves on: the stored dates go back, then the game starts again to the menu.</summary>
		static void NextStart(Game game, int days)
		{
			// Moving each saved date back by some number of days has the same effect as the clock
			// moving forward by that much; with 0 days it only restarts.
			foreach (string key in StoredDates.Where(PlayerPrefs.HasKey))
				PlayerPrefs.SetString(key, Convert.ToDateTime(PlayerPrefs.GetString(key)).AddDays(-days).ToString());
			game.Start();
			ToMenu(game);
		}

		static void ToMenu(Game game) => game.ToMenu(keepDailyBonus: true);

		static bool Shows(Game game, string path) => game.Find(path) != null;

		/// <summary>
		/// Fails unless the day is the claimable one (interactable, with its Active and Today
		/// markers shown), then returns the TotalCoin gain from one tap.
		/// </summary>
		static int Claim(Game game, int day)
		{
			Assert.True(game.Find<Button>("Day" + day).interactable);
			Assert.True(Shows(game, "Day" + day + "/Active"));
			Assert.True(Shows(game, "Day" + day + "/Today"));
			int coins = PlayerPrefs.GetInt("TotalCoin");
			game.Run("tap Day" + day);
			return PlayerPrefs.GetInt("TotalCoin") - coins;
		}

		[Fact]
		public void ClaimingTheFirstDayPaysAndCountsDownToTomorrow()
		{
			using var game = new Game();
			ToMenu(game);
			Assert.True(Shows(game, "Day1/Active"));
			Assert.False(game.Find<Button>("Day2").interactable);
			game.Run("tap Day1");
			Assert.Equal("20,500", game.Find<Text>("TotalCoinText").text);
			Assert.Equal(20500, PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal("+500", game.Find<Text>("Day1/CoinsDispensed").text);
			TimeSpan left = TimeSpan.Parse(game.Find<Text>("DailyBonus/Timer").text);
			// The timer counts down to the next midnight, not to 24 hours after the claim, so its
			// value must match the time left in the day within two seconds.
			Assert.InRange((DateTime.Today.AddDays(1) - DateTime.Now - left).TotalSeconds, -2, 2);
			Assert.False(game.Find<Button>("Day1").interactable);
			Assert.True(Shows(game, "Day1/Disable"));
			Assert.True(Shows(game, "Day2/Tomorrow"));
			Assert.False(Shows(game, "BonusAvailableText"));

			GameControllerScript.gameController.isPaused = true;
			game.Run("tap DailyBonus/CloseButton");
			Assert.False(Shows(game, "DailyBonus"));
			Assert.False(GameControllerScript.gameController.isPaused);
			Assert.False(GameControllerScript.gameController.isDailyBonusScreenEnabled);

			// A restart on the same day must not show the panel again.
			NextStart(game, 0);
			Assert.False(Shows(game, "DailyBonus"));
		}

		[Fact]
		public void EachNextDayPaysTheNextDayAndFromDayFiveTheSurpriseChest()
		{
			using var game = new Game();
			ToMenu(game);
			Assert.Equal(GlobalVariables.variableReference.day1Bonus, Claim(game, 1));

			// The next calendar day, though less than a day after the first visit (made at 23:59:59).
			PlayerPrefs.SetString("DailyOncePopUp", DateTime.Today.AddDays(1).AddSeconds(-1).ToString());
			NextStart(game, 1);
			Assert.Equal(GlobalVariables.variableReference.day2Bonus, Claim(game, 2));
			NextStart(game, 1);
			Assert.Equal(GlobalVariables.variableReference.day3Bonus, Claim(game, 3));
			NextStart(game, 1);
			Assert.True(Shows(game, "Day5/Tomorrow"));
			Assert.Equal(GlobalVariables.variableReference.day4Bonus, Claim(game, 4));

			// Day five, and every next day after it, is the surprise chest.
			var chests = new List<int>();
			for (int day = 5; day < 13; day++)
			{
				NextStart(game, 1);
				Assert.All(Enumerable.Range(1, 4), d => Assert.True(Shows(game, "Day" + d + "/Disable")));
				// Seeding with the day number makes each chest draw repeatable yet different from
				// the others, which the Distinct check below relies on.
				UnityEngine.Random.InitState(day);
				chests.Add(Claim(game, 5));
				Assert.Equal("+" + chests.Last(), game.Find<Text>("Day5/CoinsDispensed").text);
			}
			GlobalVariables values = GlobalVariables.variableReference;
			Assert.All(chests, b => Assert.InRange(b, values.day5BonusMinLimit, values.day5BonusMaxLimit));
			// Chest amounts are whole hundreds within the configured limits.
			Assert.All(chests, b => Assert.Equal(0, b % 100));
			Assert.True(chests.Distinct().Count() > 1);
		}

		[Fact]
		public void AMissedDayStartsTheCycleAgainAtDayOne()
		{
			using var game = new Game();
			ToMenu(game);
			Claim(game, 1);
			NextStart(game, 1);
			Claim(game, 2);
			// Moving back two days means one day was skipped: days two to five show De-Active and
			// day one is claimable again.
			NextStart(game, 2);
			Assert.All(Enumerable.Range(2, 4), d => Assert.True(Shows(game, "Day" + d + "/De-Active")));
			Assert.True(Shows(game, "Day2/Tomorrow"));
			Assert.Equal(GlobalVariables.variableReference.day1Bonus, Claim(game, 1));
		}
	}
}
