/*
 * Checks the launch path from the asset download scene to the title. A first start downloads a
 * bundle into the data folder and records session and analytics data. A later start loads the
 * saved bundle instead of downloading it. Without network the game shows a popup and retries only
 * when the popup is answered. The last test covers the title's buttons, the back key and quitting.
 */
using System.IO;
using System.Linq;
using Analytics;
using General;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	public class LaunchTests
	{
		[Fact]
		public void FirstStartDownloadsTheBundleThenALaterStartLoadsIt()
		{
			// Earlier recorded events are cleared first so the Single lookups below see only this
			// start's events.
			Flurry.Recorded.Clear();
			using var game = new Game();
			game.Wait(1.1f);
			Assert.Equal("AssetDownloadScene", SceneManager.GetActiveScene().name);
			game.Wait(2f);
			Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
			// The bundle is the only file in the data folder besides PlayerPrefs.txt; Single fails
			// if the download wrote no file or several.
			string bundle = Directory.GetFiles(game.DataPath).Single(f => Path.GetFileName(f) != "PlayerPrefs.txt");
			Assert.Equal(1, PlayerPrefs.GetInt("sessionCountinNumber"));
			Assert.True(PlayerPrefs.HasKey("CheckIfAssetsDownloaded"));
			string userId = PlayerPrefs.GetString("UserID");
			Flurry.Record home = Flurry.Recorded.Single(r => r.Kind == "begin" && r.Name == "HomeSceneDuration");
			Assert.Equal(userId, home.Parameters["UserID"]);
			Assert.Equal("1", home.Parameters["SessionCount"]);
			Assert.Contains(Flurry.Recorded, r => r.Name == "BgMedium(20-70)" && r.Parameters["UserID"] == userId);

			// Overwriting the bundle marks it: if the next start downloaded again, the content
			// would no longer read "kept".
			File.WriteAllText(bundle, "kept");
			game.Start();
			game.Wait(1f);
			Assert.NotNull(game.Find("LoadingText"));
			Assert.Null(game.Find("DownloadingText"));
			game.Wait(2f);
			Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
			Assert.Equal("kept", File.ReadAllText(bundle));
			Assert.Equal(2, PlayerPrefs.GetInt("sessionCountinNumber"));
			Assert.Equal(userId, PlayerPrefs.GetString("UserID"));

			// Offline with the bundle gone: the network alert, and the bundle is fetched again on Ok.
			File.Delete(bundle);
			game.Start();
			game.Run("network off");
			game.Wait(3f);
			// Offline and with no bundle, the start stops in the download scene on the popup.
			Assert.Equal("No Internet Connection", MNP.Pending.Title);
			Assert.Equal("AssetDownloadScene", SceneManager.GetActiveScene().name);
			game.Run("network on", "answer Ok");
			game.Wait(3f);
			Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
			Assert.True(File.Exists(bundle));
		}

		[Fact]
		public void NoNetworkOnTheFirstStartAlertsAndRetriesOnOk()
		{
			using var game = new Game();
			game.Run("network off");
			game.Wait(2f);
			Assert.Equal("No Internet Connection", MNP.Pending.Title);
			Assert.Equal("AssetDownloadScene", SceneManager.GetActiveScene().name);
			game.TakeOutput();
			game.Run("answer Ok", "wait 2");
			// Splitting on the popup's output marker and skipping the first piece counts the
			// popup's appearances: answering Ok while still offline retries and shows it exactly
			// once more.
			Assert.Single(game.TakeOutput().Split("[popup] No Internet Connection |").Skip(1));
			game.Run("back", "wait 2");
			Assert.Single(game.TakeOutput().Split("[popup] No Internet Connection |").Skip(1));
			Assert.Equal("AssetDownloadScene", SceneManager.GetActiveScene().name);
			game.Run("network on", "answer Ok");
			game.Wait(2f);
			Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void TitleButtonsAndBack()
		{
			using var game = new Game();
			game.Wait(3f);
			game.TakeOutput();
			game.Run("tap MoreGamesButton");
			Assert.Contains("OpenURL https://play.google.com/", game.TakeOutput());

			game.Run("tap StoreButton");
			Assert.True(game.Find("StoreScreen").activeSelf);
			Assert.True(GameControllerScript.gameController.isPaused);
			game.Run("back");
			Assert.Null(game.Find("StoreScreen"));
			Assert.False(GameControllerScript.gameController.isPaused);
			game.Run("tap StoreButton", "tap CloseStoreButton");
			Assert.Null(game.Find("StoreScreen"));

			game.Run("tap ChristmasWishes/CloseButton");
			Assert.Null(game.Find("ChristmasWishes"));
			Flurry.Recorded.Clear();
			game.Run("back");
			// Back on the title with nothing open requests a quit and ends the home-scene timing
			// event.
			Assert.True(Application.QuitRequested);
			Assert.Contains(Flurry.Recorded, r => r.Kind == "end" && r.Name == "HomeSceneDuration");

			game.Start();
			game.Wait(3f);
			game.Run("tap PlayButton");
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
			Assert.True(GameControllerScript.gameController.multiPlayerGame);
		}
	}
}
