/*
 * Plays bingo rounds through the Game harness and checks the results. ToRound goes from the menu
 * into an offline round. Daub calls numbers and taps cells, LitBars lists the line bars shown on a
 * card, and Coins gives a card's pay for its line count. The tests cover card layout, ball calling
 * and daubing, line detection with its celebration, the pay table, saved counters and starting
 * another round. Button names run on across cards, so card 1's cells follow card 0's.
 */
using System.Linq;
using BingoMain;
using GameScene;
using General;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class RoundTests
	{
		// Cells 1-25 of a card, row by row; the centre (13) is free.
		static readonly int[][] Lines =
			Enumerable.Range(0, 5).Select(r => Enumerable.Range(1, 5).Select(c => r * 5 + c).ToArray())
			.Concat(Enumerable.Range(1, 5).Select(c => Enumerable.Range(0, 5).Select(r => r * 5 + c).ToArray()))
			.Concat(new[] { new[] { 1, 7, 13, 19, 25 }, new[] { 5, 9, 13, 17, 21 }, new[] { 1, 5, 21, 25 } }).ToArray();

		/// <summary>
		/// Taps through the menu with the chosen card count, then waits 0.1 s so the round has
		/// started and called its first ball before any test looks at it.
		/// </summary>
		static Game ToRound(int cards = 2)
		{
			Game game = new Game().ToMenu();
			game.Run("tap OfflineButton", "tap Card" + cards, "tap PlayButton", "wait 0.1");
			return game;
		}

		/// <summary>
		/// Card 1, cell 3 gives "BingoCard1/Button28", since each card adds 25 to the button index.
		/// </summary>
		static string Cell(int card, int cell) => "BingoCard" + card + "/Button" + (card * 25 + cell);

		/// <summary>
		/// Passes true so the number is read even when its Text is inactive, as it is on a daubed
		/// cell.
		/// </summary>
		static int Number(Game game, int card, int cell) => int.Parse(game.Find(Cell(card, cell)).GetComponentInChildren<Text>(true).text);

		static void Daub(Game game, int card, params int[] cells)
		{
			// Calls each number as a ball would, but the first, which the round called as it began.
			foreach (int cell in cells)
			{
				// Calling the round's first ball again is skipped. Every other number is announced
				// to the highlighter first, because a tap on a number that has not been called
				// leaves the cell untouched.
				if (Number(game, card, cell) != game.Find<Balls>("GamePlay").ballList[0])
					game.Find<BingoCardHighlighting>("BingoCardHighlighting").GeneratedNumber(Number(game, card, cell));
				game.Run("tap " + Cell(card, cell));
			}
		}

		/// <summary>
		/// Skips inactive objects and returns the names of the enabled bars, such as
		/// "HorizontalBar2".
		/// </summary>
		static string[] LitBars(Game game, int card) =>
			game.Find("BingoCard" + card).GetComponentsInChildren<Image>().Where(i => i.enabled && i.sprite.name == "Line").Select(i => i.name).ToArray();

		/// <summary>
		/// Lines past four pay the same as four, so 6 lines gives 50000. Two cards with 4 and 1
		/// lines give 51000.
		/// </summary>
		static int Coins(int lines) => new[] { 0, 1000, 5000, 30000, 50000 }[System.Math.Min(lines, 4)];

		[Fact]
		public void RoundWithABingoPaysAndPlaysAgain()
		{
			using Game game = ToRound();
			// A player's round: deal again until the 30 balls to come complete a line on a card.
			while (!Enumerable.Range(0, 2).Any(card => Lines.Any(line => line.All(cell => cell == 13
				|| game.Find<Balls>("GamePlay").ballList.Take(30).Contains(Number(game, card, cell))))))
				game.Run("tap Restart", "wait 0.1");
			for (int card = 0; card < 2; card++)
			{
				// Includes the centre cell. Column i % 5 must hold numbers from 15 * column + 1 to
				// 15 * column + 15, so 38 at index 7 passes because (38 - 1) / 15 = 2.
				int[] numbers = Enumerable.Range(1, 25).Select(cell => Number(game, card, cell)).ToArray();
				Assert.Equal(25, numbers.Distinct().Count());
				Assert.All(numbers.Select((n, i) => (n - 1) / 15 == i % 5), Assert.True);
			}

			game.Run("wait 1");
			int first = game.Find<Balls>("GamePlay").ballList[0];
			Assert.Equal(Color.red, game.Find<Text>("Text" + first).color);
			Assert.Equal("29", game.Find<Text>("RemainingBalls").text);
			Assert.Equal("male" + first, GameControllerScript.gameController.sfxSource.LastOneShotClip.name);
			// A blinking number Animator marks a cell whose number has been called, so tapping
			// only those cells plays the round as a player would. 31 six-second waits are enough
			// for every ball to be drawn.
			for (int ball = 0; ball < 31; ball++)
			{
				game.Wait(6);
				foreach (Button cell in game.Find("ScrollContainer").GetComponentsInChildren<Button>())
					if (cell.interactable && cell.transform.GetChild(1).GetComponent<Animator>() is { enabled: true, runtimeAnimatorController: { name: "BlinkingOfNumber" } })
						game.Run("tap " + cell.transform.parent.name + "/" + cell.name);
			}
			Assert.Equal("0", game.Find<Text>("RemainingBalls").text);
			Assert.All(game.Find("ScrollContainer").GetComponentsInChildren<Button>().Where(b => b.transform.GetChild(0).GetComponent<Image>().enabled),
				b => Assert.Contains(int.Parse(b.GetComponentInChildren<Text>().text), game.Find<Balls>("GamePlay").ballList.Take(30)));
			Assert.Equal("Game ends in", game.Find<Text>("EndGameText").text);
			// Clears the captured output so the ad check further down sees only what follows the
			// end of the round.
			game.TakeOutput();
			game.Wait(30);
			// Pay comes from the bars that are actually lit, so it matches whatever lines this
			// deal produced.
			int won = Coins(LitBars(game, 0).Length) + Coins(LitBars(game, 1).Length);
			Assert.True(won > 0);
			Assert.Equal(new[] { "2", "500", won.ToString("#,##0") }, new[] { "CardsPlayed", "BetPerCard", "CoinsWon" }.Select(t => game.Find<Text>(t).text));
			Assert.Equal(19000 + won, PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("NoOfWins"), PlayerPrefs.GetInt("GameWonCount"), PlayerPrefs.GetInt("GameLoseCount")));
			Assert.Contains("[ads] interstitial loaded", game.TakeOutput());

			// After Play Again the bet reads 1000. The next round's second card reaches Button50
			// and has drawn two balls after 6 s.
			game.Run("tap PlayAgainButton", "wait 0.1");
			Assert.Equal(1000, GameControllerScript.gameController.betAmount);
			game.Run("tap PlayButton", "wait 6");
			Assert.Equal("BingoGame", SceneManager.GetActiveScene().name);
			Assert.NotNull(game.Find(Cell(1, 25)));
			Assert.Equal("28", game.Find<Text>("RemainingBalls").text);
		}

		[Theory]
		[InlineData(0, "HorizontalBar2", new[] { 6, 7, 8, 9, 10 })]
		[InlineData(1, "HorizontalBar3", new[] { 11, 12, 14, 15 })]
		[InlineData(0, "VerticalBar4", new[] { 4, 9, 14, 19, 24 })]
		[InlineData(1, "CrossBarRight", new[] { 1, 7, 19, 25 })]
		[InlineData(0, "CrossBarLeft", new[] { 5, 9, 17, 21 })]
		[InlineData(1, "4Corners", new[] { 1, 5, 21, 25 })]
		public void EachLineLightsItsBarAndCelebrates(int card, string bar, int[] cells)
		{
			using Game game = ToRound();
			// Every cell but the last leaves the line open. The 4-cell rows and diagonals rely on
			// the free centre.
			Daub(game, card, cells.SkipLast(1).ToArray());
			Assert.Empty(LitBars(game, card));
			Daub(game, card, cells.Last());
			Assert.Equal(new[] { bar }, LitBars(game, card));
			Assert.Equal(1, game.Find<BingoCountOnEachCard>("BingoCard" + card).finalBingoCount);
			Assert.True(game.Find<Image>("BingoCelebration/Celebration").enabled);
			Image kind = game.Find<Image>("BingoCelebration/BingoAnim");
			Assert.True(kind.enabled);
			Assert.Equal("Bingo", kind.sprite.name);
			Assert.Empty(LitBars(game, 1 - card));
		}

		[Fact]
		public void SecondAndThirdLineShowDoubleThenTripleWithTheBonus()
		{
			using Game game = ToRound();
			// Row 2 and cells 2, 12 and 17 come first. Cell 22 then completes column 2 (2, 7, 12,
			// 17, 22) as the second line, and cells 5 and 21 complete the 5-9-13-17-21 diagonal as
			// the third.
			Daub(game, 0, 6, 7, 8, 9, 10, 2, 12, 17);
			Daub(game, 0, 22);
			Assert.Equal("DoubleBingo", game.Find<Image>("BingoCelebration/BingoAnim").sprite.name);
			Daub(game, 0, 5, 21);
			Assert.Equal("TripleBingo", game.Find<Image>("BingoCelebration/BingoAnim").sprite.name);
			Assert.Equal(new[] { "HorizontalBar2", "VerticalBar2", "CrossBarLeft" }, LitBars(game, 0));
			Assert.False(game.Find<Image>("BingoCelebration/BonusBingoAnim").enabled);
			// The bonus animation is expected only once 2.1 s have passed.
			game.Wait(2.1f);
			Assert.Equal("BonusBingoAnim", game.Find<Animator>("BingoCelebration/BonusBingoAnim").PlayedState);

			game.Run("wait 181", "tap EndGameButton");
			// Three lines on one card pay 30,000.
			Assert.Equal("30,000", game.Find<Text>("CoinsWon").text);
		}

		[Fact]
		public void ATapDaubsOnlyACalledNumber()
		{
			using Game game = ToRound();
			// Takes the first cell other than the centre whose number is not among the first two
			// balls, so it has not been called.
			int cell = Enumerable.Range(1, 25).First(c => c != 13 && !game.Find<Balls>("GamePlay").ballList.Take(2).Contains(Number(game, 0, c)));
			game.Run("tap " + Cell(0, cell));
			GameObject button = game.Find(Cell(0, cell));
			Assert.False(button.transform.GetChild(0).GetComponent<Image>().enabled);
			Assert.True(button.GetComponent<Button>().interactable);
			Assert.True(button.transform.GetChild(1).GetComponent<Text>().enabled);

			Daub(game, 0, cell);
			Assert.True(button.transform.GetChild(0).GetComponent<Image>().enabled);
			Assert.False(button.GetComponent<Button>().interactable);
			Assert.False(button.transform.GetChild(1).GetComponent<Text>().enabled);
		}

		[Theory]
		[InlineData(1, 0, "1,000", 1, 0)]
		[InlineData(0, 2, "5,000", 1, 0)]
		[InlineData(3, 0, "30,000", 1, 0)]
		[InlineData(4, 1, "51,000", 1, 0)]
		[InlineData(0, 0, "0", 0, 1)]
		public void ThePayTableGivesEachCardItsCoins(int lines0, int lines1, string coins, int won, int lost)
		{
			using Game game = ToRound();
			// Sets the line counts directly and ends the round, so each pay-table row is tested
			// without a deal. With no lines on either card the round counts as a loss.
			game.Find<BingoCountOnEachCard>("BingoCard0").finalBingoCount = lines0;
			game.Find<BingoCountOnEachCard>("BingoCard1").finalBingoCount = lines1;
			game.Find<Balls>("GamePlay").EndGameButtonMethod();
			game.Run("wait 0.1");
			Assert.Equal(coins, game.Find<Text>("CoinsWon").text);
			Assert.Equal(19000 + int.Parse(coins.Replace(",", "")), PlayerPrefs.GetInt("TotalCoin"));
			Assert.Equal((won, lost), (PlayerPrefs.GetInt("GameWonCount"), PlayerPrefs.GetInt("GameLoseCount")));
		}
	}
}
