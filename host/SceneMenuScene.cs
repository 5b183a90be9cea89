// MenuScene: the card selection (offline tab), the multiplayer tab's parent, coins, the alerts, the reward,
// like-us and daily bonus windows, and the settings window on its own canvas (opening settings turns the
// menu canvas's raycaster off). MainMenuScript sits on "ReferenceObject", where the ad callbacks look for it.
using System.Linq;
using MenuScene;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildMenuScene()
		{
			Canvas canvas = MainCanvas();
			GameObject canvasObject = canvas.gameObject;

			GameObject reference = Obj("ReferenceObject");
			MainMenuScript menu = reference.AddComponent<MainMenuScript>();
			menu.canvas = canvas;
			menu.totalCoinText = Label("TotalCoinText", canvasObject);
			menu.backBtn = Btn("BackButton", canvasObject, menu, "BackToTitleScreen").gameObject;
			menu.settingBtn = Btn("SettingsButton", canvasObject, menu, "SettingScreen").gameObject;
			Btn("FreeCoinsButton", canvasObject, menu, "PlayRewardVideo");
			menu.coinEffect = Obj<ParticleSystem>("CoinEffect", canvasObject);

			// The tabs: their click switches the mode; MainMenuScript adds the sound and event at Start.
			menu.gameModeSelectionSprite = new[] { Blank("OfflineTab"), Blank("OfflineTabSelected"), Blank("MultiplayerTab"), Blank("MultiplayerTabSelected") };
			menu.offlineBtn = Btn("OfflineButton", canvasObject, menu, "OfflineModeGame").gameObject;
			menu.multiplayerBtn = Btn("MultiplayerButton", canvasObject, menu, "MultiplayerModeGame").gameObject;

			// Offline tab: six cards with the select glow, the bet per card with its pay table, Play.
			menu.offlineModeParent = Obj("OfflineMode", canvasObject);
			for (int i = 0; i < 6; i++)
			{
				int index = i;
				Button card = Btn("Card" + (i + 1), menu.offlineModeParent, null, null);
				card.onClick.AddListener(() => menu.SelectCard(index));
				card.gameObject.AddComponent<Animator>();
				menu.cardArray[i] = card.GetComponent<Image>();
			}
			menu.selectGlow = Picture("SelectGlow", menu.offlineModeParent, active: false).gameObject;
			BetPerCardScript bet = Obj<BetPerCardScript>("BetPerCard", menu.offlineModeParent);
			bet.Mainmenu = reference;
			bet.betText = Label("BetText", bet.gameObject);
			bet.plus = menu.plus = Btn("PlusButton", bet.gameObject, bet, "Addition").gameObject;
			bet.minus = Btn("MinusButton", bet.gameObject, bet, "Subtraction").gameObject;
			GameObject paytable = Obj("Paytable", bet.gameObject);
			bet.payoutTexts = Enumerable.Range(1, 5).Select(n => Label("Payout" + n, paytable)).ToArray();
			Button play = Btn("PlayButton", menu.offlineModeParent, menu, "PlayGame");
			play.gameObject.AddComponent<Animator>();
			menu.playBtn = bet.playBtn = play.gameObject;

			// Multiplayer tab: the lobby's objects (MPLobbySceneReferenceScript on "MultiplayerReferenceObject",
			// the multiplayer bet, the sign-in and internet alerts' own buttons) go under this parent.
			menu.MultiplayerModeParent = Obj("MultiplayerMode", canvasObject, active: false);
			menu.LobbySceneReference = menu.MultiplayerModeParent;

			menu.signInAlertScreen = Obj("SignInAlert", canvasObject, active: false, tag: "Window");
			Label("AlertmsgText", menu.signInAlertScreen, "Authentication is required. You need to sign in to your Google Account.");
			Btn("CloseButton", menu.signInAlertScreen, menu, "CloseSignInAlertScreen");
			BuildMenuLobby();

			menu.AlertWindow = Obj("CoinAlertScreen", canvasObject, active: false, tag: "Window");
			menu.alertMsgText = Label("AlertMsgText", menu.AlertWindow).gameObject;
			Btn("CloseButton", menu.AlertWindow, menu, "AlertWindowClose");

			menu.rewardWindow = Obj("RewardWindow", canvasObject, active: false, tag: "Window");
			Btn("FreeCoinsButton", menu.rewardWindow, menu, "PlayRewardVideo");
			Btn("CloseButton", menu.rewardWindow, menu, "RewardWindowClose");

			menu.rewardVideoTransparentBg = Obj("RewardVideoLoadingAlertScreen", canvasObject, active: false, tag: "Window");
			menu.rewardVideoLoadingBoard = Obj("LoadingBoard", menu.rewardVideoTransparentBg, active: false);
			Label("LoadingText", menu.rewardVideoLoadingBoard, "Loading video...");
			Btn("CancelButton", menu.rewardVideoLoadingBoard, menu, "RewardVideoCancel");
			menu.rewardVideoFailedBoard = Obj("FailedBoard", menu.rewardVideoTransparentBg, active: false);
			Label("FailedText", menu.rewardVideoFailedBoard, "No video is available now.");
			Btn("CloseButton", menu.rewardVideoFailedBoard, menu, "RewardVideoCancel");
			menu.showNoInternetAlert = Obj("NoInternetAlert", menu.rewardVideoTransparentBg, active: false);
			Label("NoInternetText", menu.showNoInternetAlert, "No internet connection.");
			Btn("CloseButton", menu.showNoInternetAlert, menu, "RewardVideoCancel");

			menu.FacebookLikeUs = Obj("LikeUS", canvasObject, active: false, tag: "Window");
			Btn("LikeButton", menu.FacebookLikeUs, menu, "LikeUsONFacebook");
			Btn("CloseButton", menu.FacebookLikeUs, menu, "DisableLikeUsOnFacebook");

			BuildDailyBonusWindow(canvasObject, menu);

			// Settings on its own canvas, with the volume sliders and the credits window.
			GameObject settingsCanvas = Obj("SettingsCanvas");
			settingsCanvas.AddComponent<Canvas>();
			settingsCanvas.AddComponent<GraphicRaycaster>();
			menu.settingScreen = SettingsWindow(settingsCanvas, canvas).gameObject;
		}

		/// <summary>DailyBonusScript's window: Day1 to Day5 (each with Active, Disable and De-Active; the days
		/// to come start de-active and not interactable), the box animators, the coin texts, today and tomorrow,
		/// the countdown and Close.</summary>
		static void BuildDailyBonusWindow(GameObject canvasObject, MainMenuScript menu)
		{
			DailyBonusScript bonus = Obj<DailyBonusScript>("DailyBonus", canvasObject, active: false, tag: "Window");
			menu.dailyBonusWindow = bonus.gameObject;
			menu.refForDainyBonus = bonus;
			bonus.refForMainMenuScript = menu;
			bonus.buttons = new GameObject[5];
			bonus.coinsDispensedAnimation = new GameObject[5];
			bonus.BonusValuesinText = new Text[4];
			bonus.boxAnimationsForDay1to4 = new Animator[4];
			for (int i = 0; i < 5; i++)
			{
				GameObject day = Obj("Day" + (i + 1), bonus.gameObject);
				day.AddComponent<Image>().sprite = Blank(day.name);
				Button button = day.AddComponent<Button>();
				button.interactable = false;
				button.onClick.AddPersistentListener(bonus, "DailyBonusDispensed", day);
				Obj("Active", day, active: false);
				Obj("Disable", day, active: false);
				Obj("De-Active", day);
				Animator box = Obj<Animator>("Box", day);
				if (i < 4)
				{
					bonus.boxAnimationsForDay1to4[i] = box;
					bonus.BonusValuesinText[i] = Label("BonusValue", day);
				}
				else bonus.day5Animations = new[] { box };
				bonus.coinsDispensedAnimation[i] = Label("CoinsDispensed", day, active: false).gameObject;
				bonus.buttons[i] = day;
			}
			bonus.todayText = Label("Today", bonus.gameObject, "Today");
			bonus.tommorowText = Label("Tomorrow", bonus.gameObject, "Tomorrow");
			bonus.day5Text_Display = Obj("Day5TextPosition", bonus.gameObject).transform;
			bonus.reSetText_Position = Obj("TextPosition", bonus.gameObject).transform;
			bonus.BonusAvailableText = Label("BonusAvailableText", bonus.gameObject, "Collect your daily bonus!").gameObject;
			bonus.CountDownTimer = Label("CountDownTimer", bonus.gameObject, "Next bonus in").gameObject;
			bonus.timer = Label("Timer", bonus.gameObject);
			bonus.clock = Picture("Clock", bonus.gameObject).gameObject;
			Btn("CloseButton", bonus.gameObject, menu, "CloseDailyBonusWindow");
		}
	}
}
