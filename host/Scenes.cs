// The scenes the scripts load, each built as its objects, names, tags, components, Inspector values and
// button wiring (only those the scripts look up). Art, sounds and animations are blank placeholders. A window
// that covers the screen while it is open is tagged "Window": the host's tap does not reach the buttons under it.
using System.Linq;
using General;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		/// <summary>
		/// Registered below as the builder for BuildStartScene, so this string must stay equal to
		/// the scene name the scripts load.
		/// </summary>
		public const string First = "StartScene";

		/// <summary>Where the stand-in profile server is: MpUsernameMapping's Inspector setting.</summary>
		public static string ProfileUrl = System.Environment.GetEnvironmentVariable("BINGO_PROFILE_URL") ?? "http://127.0.0.1/randomuser.json";

		/// <summary>
		/// Maps each scene name to the method that builds it, so every name must match the string
		/// passed to a scene load exactly; for example, MultiplayerManager loads
		/// "MultiPlayerGameScene".
		/// </summary>
		public static void Register()
		{
			UnityPlayer.RegisterScene(First, BuildStartScene);
			UnityPlayer.RegisterScene("AssetDownloadScene", BuildAssetDownloadScene);
			UnityPlayer.RegisterScene("TitleScene", BuildTitleScene);
			UnityPlayer.RegisterScene("MenuScene", BuildMenuScene);
			UnityPlayer.RegisterScene("BingoGame", BuildBingoGame);
			UnityPlayer.RegisterScene("MultiPlayerGameScene", BuildMultiPlayerGameScene);
			UnityPlayer.RegisterScene("TestScene1", BuildTestScene1);
		}

		/// <summary>The objects that live for the whole game, in the order their Start calls need, and the splash.</summary>
		static void BuildStartScene()
		{
			Obj<MyFlurryScript>("MyFlurryScript");
			GlobalVariables globals = Obj<GlobalVariables>("GlobalVariables");
			// Inspector values for the daily bonus: fixed amounts for days one to four, and a
			// range from 2000 to 3000 for day five.
			globals.day1Bonus = 500; globals.day2Bonus = 1000; globals.day3Bonus = 1500; globals.day4Bonus = 2000;
			globals.day5BonusMinLimit = 2000; globals.day5BonusMaxLimit = 3000;
			Obj<GoogleMobileAdsDemoScript>("Ads");

			GameObject controllerObject = Obj("GameController");
			GameControllerScript controller = controllerObject.AddComponent<GameControllerScript>();
			// Background music and sound effects get separate AudioSource children, so an effect
			// can play without stopping the music.
			controller.bgSource = Obj<AudioSource>("BgSource", controllerObject);
			controller.sfxSource = Obj<AudioSource>("SfxSource", controllerObject);
			controller.bgm = Clip("bgm"); controller.play = Clip("play"); controller.selectCard = Clip("selectCard");
			controller.selectBtn = Clip("selectBtn"); controller.plus = Clip("plus"); controller.close = Clip("close");
			controller.cardNumSelect = Clip("cardNumSelect"); controller.bingoCelebration = Clip("bingoCelebration");
			controller.opponentDaubClip = Clip("opponentDaub");
			// Seventy-five clips per voice, with the clip for number n at index n - 1; for
			// example, index 0 holds "male1" and index 74 holds "male75".
			controller.numberMaleAudioClips = Enumerable.Range(1, 75).Select(n => Clip("male" + n)).ToArray();
			controller.numberFemaleAudioClips = Enumerable.Range(1, 75).Select(n => Clip("female" + n)).ToArray();
			controllerObject.AddComponent<MNUseExample>();
			controllerObject.AddComponent<PlayerPrefStats>();
			controllerObject.AddComponent<InAppStatus>();
			controllerObject.AddComponent<InAppPurchaser>();
			// Its Awake makes this object MultiplayerManager.Instance and keeps it across scene
			// loads, so later scenes find the same manager.
			Obj<MultiplayerManager>("MultiplayerManager");

			// The splash is an Image whose StartScreen holds two blank sprites, one for phones and
			// one for tablets.
			GameObject splash = Obj("SplashScreen");
			splash.AddComponent<Image>();
			StartScreen start = splash.AddComponent<StartScreen>();
			start.iPhoneSplash = Blank("iPhoneSplash");
			start.iPadSplash = Blank("iPadSplash");
		}

		/// <summary>
		/// Adds under parent a full background Image whose SetBGAsPerDeviceSize holds three blank
		/// sprites, one for each device size.
		/// </summary>
		static void Background(GameObject parent)
		{
			GameObject bg = Obj("Background", parent);
			bg.AddComponent<Image>();
			SetBGAsPerDeviceSize set = bg.AddComponent<SetBGAsPerDeviceSize>();
			set.iPhoneSmall = Blank("iPhoneSmallBackground"); set.iPhoneLarge = Blank("iPhoneLargeBackground"); set.iPad = Blank("iPadBackground");
		}

		static void BuildAssetDownloadScene()
		{
			GameObject canvas = Obj("Canvas");
			Background(canvas);
			Obj<MNUseExample>("AlertWindowObject");
			GameObject managerObject = Obj("AssetDownloadManagerObject");
			AssetBundleManager manager = managerObject.AddComponent<AssetBundleManager>();
			// Both texts start hidden, and loadingPercent starts at "0%", until AssetBundleManager
			// reports progress.
			manager.downloadingText = Label("DownloadingText", canvas, "Downloading...", active: false).gameObject;
			manager.loadingText = Label("LoadingText", canvas, "Loading...", active: false).gameObject;
			manager.progressBar = Obj<Slider>("ProgressBar", canvas);
			// A maxValue of 100 lets the slider take percent values directly, since a Slider's
			// default maximum is 1.
			manager.progressBar.maxValue = 100;
			manager.loadingPercent = Label("LoadingPercent", canvas, "0%");
			Obj<LoadingScreen>("LoadingScreen");
		}

		static void BuildTitleScene()
		{
			GameObject canvas = MainCanvas().gameObject;
			Label("Title", canvas, "BINGO");
			GameObject glitter = Obj("Glitter", canvas);
			// The three glitter images start inactive, and GlitterAnimationScript receives them as
			// one array in order Glitter1 to Glitter3.
			glitter.AddComponent<GlitterAnimationScript>().gliterObject =
				Enumerable.Range(1, 3).Select(n => Picture("Glitter" + n, glitter, active: false).gameObject).ToArray();

			GameObject reference = Obj("ReferenceObject");
			TitleScene.TitleSceneScript title = reference.AddComponent<TitleScene.TitleSceneScript>();
			// Btn wires each button's click to the named method on title, so these strings must
			// match TitleSceneScript's method names.
			title.playBtn = Btn("PlayButton", canvas, title, "MenuScreen").gameObject;
			title.moreGamesBtn = Btn("MoreGamesButton", canvas, title, "MoreGames").gameObject;
			title.storeBtn = Btn("StoreButton", canvas, title, "StoreScreenEnabledFunction").gameObject;
			// The store starts hidden until StoreScreenEnabledFunction runs, and CloseStoreButton
			// inside it calls StoreScreenClose.
			title.StoreScreen = Obj("StoreScreen", canvas, active: false, tag: "Window");
			title.closeStore = Btn("CloseStoreButton", title.StoreScreen, title, "StoreScreenClose").gameObject;
			// These buttons call whatever InAppPurchaser.purchaserInstance holds at the moment
			// this scene is built.
			Btn("RemoveAdsButton", title.StoreScreen, InAppPurchaser.purchaserInstance, "RemoveAdvertisement");
			Btn("RestoreButton", title.StoreScreen, InAppPurchaser.purchaserInstance, "RestorePurchases");
			// Unlike the store, this window starts shown and is not tagged "Window"; its
			// CloseButton calls closeChristmasWishesWindow.
			title.ChristmasWishesWindow = Obj("ChristmasWishes", canvas);
			Label("Greeting", title.ChristmasWishesWindow, "Season's greetings!");
			Btn("CloseButton", title.ChristmasWishesWindow, title, "closeChristmasWishesWindow");
		}

		/// <summary>The crash-report test scene: CustomCrashAnalyzer and its buttons.</summary>
		static void BuildTestScene1()
		{
			GameObject canvas = Obj("Canvas");
			CustomCrashAnalyzer analyzer = Obj<CustomCrashAnalyzer>("CustomCrashAnalyzer");
			// Each button is named after its method plus "Button" and calls the
			// CustomCrashAnalyzer method of the same name; for example, "InfiniteLoopButton" calls
			// InfiniteLoop.
			foreach (string method in new[] { "CustomCrash", "ThrowNonFatal", "InfiniteLoop", "FindGameObject", "NewScene" })
				Btn(method + "Button", canvas, analyzer, method);
		}
	}
}
