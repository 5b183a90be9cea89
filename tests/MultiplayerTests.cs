/*
 * Plays random matches, where the opponent acts without any device from the test, and checks the
 * lobby's sign-in, network and coin rules. ToRandomMatch signs in and finds an opponent. Before
 * the first ball is called, it moves the numbers under one side's pattern cells to the front of
 * the ball list, so the tests know when that line completes. ToLobby and CallFirst are also used
 * by the friend match tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using General;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class MultiplayerTests
	{
		/// <summary>The lobby (MenuScene opens on the multiplayer tab), with a room folder of the test's own.</summary>
		internal static Game ToLobby()
		{
			var game = new Game();
			// Rooms are kept under the test's own data folder, so each test's rooms start empty
			// and are deleted along with that folder.
			System.Environment.SetEnvironmentVariable("GPGS_ROOM_DIR", Path.Combine(game.DataPath, "rooms"));
			return game.ToMenu();
		}

		/// <summary>The cells (1-25) of the first line of the match's pattern type.</summary>
		internal static int[] PatternCells() =>
			GameControllerScript.gameController.mutiplayerRandomType == "Horizontal&Vertical" ? new[] { 1, 2, 3, 4, 5 } : new[] { 1, 5, 21, 25 };

		/// <summary>Moves the given numbers to the front of the balls, in that order.</summary>
		internal static void CallFirst(List<int> balls, IEnumerable<int> numbers)
		{
			// Example: balls 1..75 with numbers 7, 3 become 7, 3, 1, 2, 4, 5, 6, 8, …; a number
			// given twice would be inserted twice.
			List<int> first = numbers.ToList();
			balls.RemoveAll(first.Contains);
			balls.InsertRange(0, first);
		}

		static Game ToRandomMatch(bool opponentLineFirst)
		{
			Game game = ToLobby();
			game.Run("tap PlayWithRandomButton", "tap SignInAlert/SignInButton", "tap MatchmakingScreen/FindOpponentButton");
			GameControllerScript gc = GameControllerScript.gameController;
			// PatternCells are 1-based card cells, so cell c is index c − 1 of the chosen card
			// list; this runs before the wait, so no ball has been called yet.
			CallFirst(gc.multiPlayerBallContainer, PatternCells().Select(c => (opponentLineFirst ? gc.opponentPlayerCardList : gc.multiPlayerMyCardList)[c - 1]));
			game.Run("wait 0.1");
			return game;
		}

		[Fact]
		public void RandomMatchWonByDaubingThePatternFirst()
		{
			using Game game = ToRandomMatch(opponentLineFirst: false);
			GameControllerScript gc = GameControllerScript.gameController;
			Assert.Equal("MultiPlayerGameScene", SceneManager.GetActiveScene().name);
			Assert.Equal("Marina", game.Find<Text>("OpponentName").text);
			Assert.Equal(gc.multiPlayerMyCardList.Select(n => n.ToString()), Enumerable.Range(1, 25).Select(c => game.Find<Text>("BingoCard0/Button" + c + "/Text").text));
			Assert.Equal(gc.opponentPlayerCardList.Select(n => n.ToString()), Enumerable.Range(26, 25).Select(c => game.Find<Text>("OpponentCardBingoCard/Button" + c + "/Text").text));
			Assert.Equal(Enumerable.Range(1, 75), gc.multiPlayerBallContainer.OrderBy(n => n));
			// The match start takes 500 from the 20,000 total.
			Assert.Equal(19500, PlayerPrefs.GetInt("TotalCoin"));

			int[] cells = PatternCells();
			// Balls come every four seconds from the start, so the last of n pattern numbers is
			// out at 4(n − 1) s: 16.1 s for a row of five, 12.1 s for four corners.
			game.Wait(4 * (cells.Length - 1) + 0.1f);
			foreach (int cell in cells) game.Run("tap BingoCard0/Button" + cell);
			Assert.Equal("Player1CharacterAnim", game.Find<Animator>("Player1Character").PlayedState);
			// The result window waits about three seconds after the bingo: it is absent at 2.9 s
			// and shown by 3.1 s.
			game.Wait(2.9f);
			Assert.Null(game.Find("GameOverWindow"));
			game.Wait(0.2f);
			Assert.Equal("YOU WON", game.Find<Text>("GameOverWindow/GameOverText").text);
			// The win lifts 19,500 to 20,500, a gain of 1,000.
			Assert.Equal(20500, PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal(1, PlayerPrefs.GetInt("MpGameWonCount"));
			Assert.Contains("event Multiplayer_Win", game.TakeOutput());
		}

		[Fact]
		public void RandomMatchLostWhenTheOpponentDaubsThePatternFirst()
		{
			using Game game = ToRandomMatch(opponentLineFirst: true);
			int[] cells = PatternCells();
			string bar = cells.Length == 5 ? "HorizontalBar1" : "4Corners";
			// The wait of 4n + 0.2 s covers the opponent daubing its last pattern number. Opponent
			// cells are Button26 to Button50, so cell c is Button(25 + c).
			game.Wait(4 * cells.Length + 0.2f);
			Assert.True(cells.All(c => game.Find<Image>("OpponentCardBingoCard/Button" + (25 + c) + "/OppHighLight").enabled));
			Assert.True(game.Find<Image>("OpponentCardBingoCard/" + bar).enabled);
			Assert.Equal("Player2CharacterAnim", game.Find<Animator>("Player2Character").PlayedState);
			game.Wait(3.1f);
			Assert.Equal("YOU LOST", game.Find<Text>("GameOverWindow/GameOverText").text);
			Assert.Equal(19500, PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal(1, PlayerPrefs.GetInt("MpGameLoseCount"));

			game.Run("back", "wait 0.1");
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
			Assert.NotNull(game.Find("MultiplayerMode/PlayWithRandomButton"));
		}

		[Fact]
		public void LosingFocusMidMatchEndsItAsDisconnected()
		{
			using Game game = ToRandomMatch(opponentLineFirst: false);
			// Losing focus five seconds in ends the match as a lost connection; the 500 taken at
			// the start stays taken and no result is counted.
			game.Run("wait 5", "focus");
			Assert.Equal("CONNECTION LOST", game.Find<Text>("GameOverWindow/GameOverText").text);
			Assert.Equal(19500, PlayerPrefs.GetInt("TotalCoin"));
			Assert.False(PlayerPrefs.HasKey("MpGameWonCount") || PlayerPrefs.HasKey("MpGameLoseCount"));

			// Signing out from the menu leaves no sign-in in progress.
			game.Run("back", "wait 0.1", "tap SignOutButton");
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
			Assert.False(MPAuthenticationScript.signingIn);
		}

		[Fact]
		public void SigningInGoesOnWithTheActionThatAskedForIt()
		{
			using Game game = ToLobby();
			// Offline, the inbox shows only the connection alert.
			game.Run("network off", "tap InboxButton");
			Assert.True(game.Find("InternetConnectionAlertWindow").activeSelf);
			game.Run("back", "network on");
			Assert.Null(game.Find("InternetConnectionAlertWindow"));
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);

			game.Run("tap PlayWithRandomButton");
			Assert.True(game.Find("SignInAlert").activeSelf);
			Assert.Null(game.Find("MatchmakingScreen"));
			// Signing in goes straight on to the random-player matchmaking that asked for it.
			game.Run("tap SignInAlert/SignInButton");
			Assert.True(MPAuthenticationScript.signingIn);
			Assert.Null(game.Find("SignInAlert"));
			Assert.Equal("MatchmakingscreenFadeIn", game.Find<Animator>("MatchmakingScreen").PlayedState);
			Assert.True(MultiplayerManager.Instance.isRandomPlayerMode);

			game.Run("tap MatchmakingScreen/CloseButton");
			Assert.False(MultiplayerManager.Instance.isRandomPlayerMode);
			game.Run("tap SignOutButton", "tap InboxButton");
			Assert.True(game.Find("SignInAlert").activeSelf);
			game.Run("tap SignInAlert/SignInButton", "wait 0.1");
			// The inbox opened after the sign-in: with no invitation its room fails, and the alert says so.
			Assert.True(game.Find("InternetConnectionLoadingAlert").activeSelf);
			game.Wait(10);
			Assert.Null(game.Find("InternetConnectionLoadingAlert"));
		}

		[Fact]
		public void PlayingWithRandomNeedsTheBetInCoins()
		{
			using Game game = ToLobby();
			// 400 coins are below the bet in place, so signing in for a random match ends at the
			// coin alert.
			PlayerPrefs.SetInt("TotalCoin", 400);
			game.Run("tap PlayWithRandomButton", "tap SignInAlert/SignInButton");
			Assert.True(game.Find("CoinAlertScreen").activeSelf);
			Assert.Null(game.Find("MatchmakingScreen"));
			// Two steps up and three down leave the bet at 200, which 400 covers; the stake is
			// taken once an opponent is found, leaving 200.
			game.Run("tap CoinAlertScreen/CloseButton", "tap PlusButton", "tap PlusButton", "tap MinusButton", "tap MinusButton", "tap MinusButton");
			Assert.Equal("200", game.Find<Text>("MultiplayerBetPerCard/BetText").text);
			game.Run("tap PlayWithRandomButton");
			Assert.NotNull(game.Find("MatchmakingScreen"));
			game.Run("tap MatchmakingScreen/FindOpponentButton", "wait 0.1");
			Assert.Equal(200, PlayerPrefs.GetInt("TotalCoin"));
		}
	}
}
