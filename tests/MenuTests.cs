/*
 * Exercises the menu scene: choosing cards and a bet for the offline game, and the coin alert when
 * the stake is more than the total. It also covers the settings sliders and where their values go,
 * and the Like Us window with its play-count and date rules. RunOutput returns only what one
 * command printed, which the tests use to check that buttons behind an open panel do not respond.
 */
using System;
using System.Linq;
using Analytics;
using General;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		/// <summary>
		/// Starts a new game when none is given; Game.ToMenu closes the daily bonus panel.
		/// </summary>
		static Game ToMenu(Game game = null) => (game ?? new Game()).ToMenu();

		[Fact]
		public void ChooseCardsAndBetThenPlay()
		{
			using var game = new Game();
			game.Run("wait 3", "tap PlayButton", "tap DailyBonus/CloseButton", "tap OfflineButton");
			Assert.True(game.Find("OfflineMode").activeSelf);
			Assert.Equal("20,000", game.Find<Text>("TotalCoinText").text);
			Assert.Contains("button Card4 does not respond", RunOutput(game, "tap Card4"));

			game.Run("tap Card3", "tap PlusButton", "tap PlusButton");
			Assert.Equal("2,000", game.Find<Text>("BetText").text);
			Assert.Equal(new[] { "4,000", "20,000", "100,000", "+100,000", "+20,000" },
				Enumerable.Range(1, 5).Select(n => game.Find<Text>("Paytable/Payout" + n).text));
			game.Run("tap PlayButton");
			Assert.Equal("BingoGame", SceneManager.GetActiveScene().name);
			// Three cards at a 2,000 bet: 20,000 − 3 × 2,000 = 14,000, taken before the game
			// starts.
			Assert.Equal(14000, PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal(3, GameControllerScript.gameController.CardsPlayed);

			// After a restart the menu opens on the multiplayer tab, while the bet and the coin
			// total carry over.
			game.Start();
			ToMenu(game);
			Assert.True(game.Find("MultiplayerMode").activeSelf);
			Assert.Null(game.Find("OfflineMode"));
			game.Run("tap OfflineButton");
			Assert.Equal("2,000", game.Find<Text>("BetText").text);
			Assert.Equal("14,000", game.Find<Text>("TotalCoinText").text);
		}

		[Fact]
		public void PlayingForMoreThanTheCoinsAlertsAndTakesNothing()
		{
			using Game game = ToMenu();
			// Five taps bring the bet to 20,000; six cards at that bet need 120,000 against the
			// 20,000 in hand, so play is refused.
			game.Run("tap OfflineButton", "tap PlusButton", "tap PlusButton", "tap PlusButton", "tap PlusButton", "tap PlusButton", "tap Card6", "tap PlayButton");
			Assert.Equal("20,000", game.Find<Text>("BetText").text);
			Assert.Equal(" You do not have enough coins to play 6 bingo cards.", game.Find<Text>("CoinAlertScreen/AlertMsgText").text);
			Assert.True(GameControllerScript.gameController.isPaused);
			game.Run("tap CoinAlertScreen/CloseButton");
			Assert.Null(game.Find("CoinAlertScreen"));
			Assert.False(GameControllerScript.gameController.isPaused);

			// Even one card at 20,000 is more than 100 coins; the message switches to the singular
			// and nothing is taken.
			PlayerPrefs.SetInt("TotalCoin", 100);
			game.Run("tap Card1", "tap PlayButton");
			Assert.Equal(" You do not have enough coins to play 1 bingo card.", game.Find<Text>("CoinAlertScreen/AlertMsgText").text);
			game.Run("back");
			Assert.Null(game.Find("CoinAlertScreen"));
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
			Assert.Equal(100, PlayerPrefs.GetInt("TotalCoin"));
			game.Run("back");
			Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void SettingsSlidersSaveAndSetTheVolumes()
		{
			using Game game = ToMenu();
			game.Run("tap SettingsButton");
			Assert.Contains("button OfflineButton does not respond", RunOutput(game, "tap OfflineButton"));
			// Slider values are saved to PlayerPrefs and applied to the audio sources at once.
			game.Run("slide MusicSlider 0.1", "slide SfxSlider 0.9");
			GameControllerScript controller = GameControllerScript.gameController;
			Assert.Equal(0.1f, PlayerPrefs.GetFloat("Music"));
			Assert.Equal(0.9f, PlayerPrefs.GetFloat("Sfx"));
			Assert.Equal(0.1f, controller.bgSource.volume);
			Assert.Equal(0.9f, controller.sfxSource.volume);

			game.Run("tap CreditsButton", "back");
			Assert.Null(game.Find("CreditsScreen"));
			Assert.True(game.Find("SettingsSceneObject").activeSelf);
			Flurry.Recorded.Clear();
			// Leaving settings records one event per slider by range: 0.1 falls below 20 percent
			// and 0.9 above 70.
			game.Run("back");
			Assert.Null(game.Find("SettingsSceneObject"));
			Assert.Equal(new[] { "BgLow(<20)", "SfxHigh(>70)" }, Flurry.Recorded.Select(r => r.Name));
			// Once settings close, the menu buttons respond again.
			Assert.DoesNotContain("does not respond", RunOutput(game, "tap OfflineButton"));

			game.Start();
			ToMenu(game).Run("tap SettingsButton");
			Assert.Equal(0.1f, game.Find<Slider>("MusicSlider").value);
			Assert.Equal(0.1f, GameControllerScript.gameController.bgSource.volume);
		}

		[Fact]
		public void LikeUsOpensOnEveryFifthGameAtMostOnceADay()
		{
			using var game = new Game();
			// With four games played the window stays shut, and the daily bonus panel, kept open
			// here, blocks the buttons on both tabs.
			PlayerPrefs.SetInt("noofTimesPlayed", 4);
			game.ToMenu(keepDailyBonus: true);
			Assert.Null(game.Find("LikeUS"));
			Assert.True(game.Find("DailyBonus").activeSelf);
			Assert.Contains("button OfflineButton does not respond", RunOutput(game, "tap OfflineButton"));
			Assert.Contains("button PlayWithRandomButton does not respond", RunOutput(game, "tap PlayWithRandomButton"));

			// At five games played the window opens and pauses the game; tapping Like opens the
			// page and closes the window.
			PlayerPrefs.SetInt("noofTimesPlayed", 5);
			game.Start();
			ToMenu(game);
			Assert.True(game.Find("LikeUS").activeSelf);
			Assert.True(GameControllerScript.gameController.isPaused);
			Assert.Contains("OpenURL https://www.facebook.com/", RunOutput(game, "tap LikeButton"));
			Assert.Null(game.Find("LikeUS"));
			Assert.False(GameControllerScript.gameController.isPaused);

			// The window shows at most once a day: not on a same-day restart, but again once the
			// stored next date is in the past.
			game.Start();
			Assert.Null(ToMenu(game).Find("LikeUS"));
			PlayerPrefs.SetString("nextDateToShowFBWindow", DateTime.Now.AddDays(-1).ToString());
			game.Start();
			Assert.True(ToMenu(game).Find("LikeUS").activeSelf);
		}

		static string RunOutput(Game game, string command)
		{
			// Discards earlier output so only this command's text is returned.
			game.TakeOutput();
			game.Run(command);
			return game.TakeOutput();
		}
	}
}
