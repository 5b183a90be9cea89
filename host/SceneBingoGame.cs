// BingoGame: the single-player round. The card template (cloned per card by GeneratingBingoCards), the ball
// templates (cloned per ball by GeneratingRandomBalls), the reference board, the matching and celebration,
// the end-game panel, and on a canvas of their own (their opening turns the game canvas's raycaster off)
// the winning screen and settings. The template card comes first: its Start resets the card statics before
// GamePlay's Start deals the cards, and DragScript takes the last object tagged BingoCard as the last card.
using System.Linq;
using Audio;
using BingoMain;
using GameScene;
using Settings;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildBingoGame()
		{
			foreach (string name in new[] { "Pop", "1stRoll", "2ndRoll", "3rdRoll", "4thRoll", "5thRoll", "Ball Disable", "BlinkingOfNumber" })
				Resources.Register(name, Controller(name));
			GameObject dot = Obj<Image>("DotImage").gameObject;
			UnityPlayer.MakeAsset(dot);
			Resources.Register("DotImage", dot);

			GameObject canvasObject = Obj("Canvas");
			Canvas canvas = canvasObject.AddComponent<Canvas>();
			canvasObject.AddComponent<GraphicRaycaster>();
			Background(canvasObject);
			Sprite[] bingoType = { Blank("Bingo"), Blank("DoubleBingo"), Blank("TripleBingo"), Blank("MegaBingo") };
			BingoCardHighlighting highlighting = Obj<BingoCardHighlighting>("BingoCardHighlighting");

			// The card template: 25 cells (child 0 the daub, child 1 the number, named "Text" as Unity names a
			// button's label, which HighLightingNumbers' first call looks up; the free centre takes no tap), then
			// the bars that light on a bingo.
			GameObject sample = Obj("BingoSampleCard", canvasObject, tag: "BingoCard");
			sample.AddComponent<GeneratingBingoCards>();
			sample.AddComponent<BingoCountOnEachCard>().bingoType = bingoType;
			for (int i = 0; i < 25; i++)
			{
				Button cell = Obj<Button>("Button", sample);
				cell.onClick.AddPersistentListener(highlighting, "ToKnowClick", cell);
				cell.interactable = i != 12;
				Image daub = Obj<Image>("HighLight", cell.gameObject);
				daub.sprite = Blank("Daub");
				daub.enabled = false;
				daub.gameObject.AddComponent<Animator>();
				Label("Text", cell.gameObject).gameObject.AddComponent<Animator>();
			}
			foreach (string bar in Enumerable.Range(1, 5).Select(n => "HorizontalBar" + n).Concat(Enumerable.Range(1, 5).Select(n => "VerticalBar" + n))
				.Concat(new[] { "CrossBarRight", "CrossBarLeft", "4Corners" }))
			{
				Image image = Obj<Image>(bar, sample);
				image.sprite = Blank("Line");
				image.enabled = false;
			}

			// The cards' page: HighLightingNumbers scales "Panel"; DragScript pages the container by drag.
			GameObject panel = Obj("Panel", canvasObject);
			DragScript drag = Obj<DragScript>("ScrollView", panel);
			drag.scrollRect = drag.gameObject.AddComponent<ScrollRect>();
			drag.container = Obj("ScrollContainer", drag.gameObject, tag: "ScrollContainer").GetComponent<RectTransform>();
			Obj("DotContainer", panel, tag: "DotContainer");
			drag.Selected = Picture("SelectedDot", panel, active: false);
			drag.UnSelected = Picture("UnSelectedDot", panel, active: false);

			// The ball templates, one per column, and where the called balls go.
			foreach (string column in new[] { "B-Column", "I-Column", "N-Column", "G-Column", "O-Column" })
			{
				GameObject ball = Obj(column, canvasObject);
				ball.AddComponent<Animator>();
				Picture("BallImage", ball);
				ball.AddComponent<GeneratingRandomBalls>().NumberToBeDisplayedOnBall = new[] { Label("Number", ball) };
			}
			Obj("RandomBallsGenerator", canvasObject);
			BallAnimations animations = Obj<BallAnimations>("AnimationHost");
			GameObject ballsCount = Obj("BallsCount", canvasObject);
			animations.ballsCountObject = ballsCount;
			ballsCount.AddComponent<Animator>();
			animations.remainingBallText = Label("RemainingBalls", ballsCount, "30").gameObject;

			// The reference board: Text1-Text75, the marker on the last number, its close button.
			HighLightingNumbers reference = Obj<HighLightingNumbers>("NumberReference", canvasObject);
			reference.gameObject.AddComponent<Image>();
			reference.panel = panel;
			for (int n = 1; n <= 75; n++) Label("Text" + n, reference.gameObject, n.ToString());
			Picture("CurrentNumber1", reference.gameObject);
			reference.referenceWindowClose = Btn("CloseButton", reference.gameObject, reference, "Close").gameObject;
			Btn("ReferenceButton", canvasObject, reference, "ShowAll");

			// The celebration: the glow, the bingo kind, the bonus.
			GameObject celebration = Obj("BingoCelebration", canvasObject);
			GameObject[] shows = new[] { "Celebration", "BingoAnim", "BonusBingoAnim" }.Select(name =>
			{
				Image image = Obj<Image>(name, celebration);
				image.enabled = false;
				image.gameObject.AddComponent<Animator>();
				return image.gameObject;
			}).ToArray();
			MatchedLineCrossing matching = Obj<MatchedLineCrossing>("MatchedLine", tag: "MatchedLine");
			matching.bingoCelebrationObject = shows[0];
			matching.bingoAnim = shows[1];
			matching.bonusBingoAnim = shows[2];
			matching.bingoType = bingoType;

			// The game's buttons, the pause cover, the exit window, Restart and the end-game panel.
			GameObject referenceObject = Obj("ReferenceObject");
			GamePlaySceneReferenceScript game = referenceObject.AddComponent<GamePlaySceneReferenceScript>();
			game.canvas = canvas;
			game.HomeBtn = Btn("HomeButton", canvasObject, game, "BackButtonPress").gameObject;
			game.settingBtn = Btn("SettingsButton", canvasObject, game, "SettingScreen").gameObject;
			game.pauseSprite = Blank("Pause");
			game.playSprite = Blank("Play");
			game.pauseBtn = Btn("PauseButton", canvasObject, game, "PauseGame").gameObject;
			game.pauseBtn.GetComponent<Image>().sprite = game.pauseSprite;
			Image cover = Obj<Image>("PauseBackground", canvasObject);
			cover.sprite = Blank("Paused");
			cover.enabled = false;
			game.pauseTransparentBg = cover.gameObject;
			game.exitScreen = Obj("ExitWindow", canvasObject, active: false);
			Label("ExitText", game.exitScreen, "Do you want to leave the game?");
			game.yesButton = Btn("YesButton", game.exitScreen, game, "BackToHomeScreen").gameObject;
			game.closeExit = Btn("NoButton", game.exitScreen, game, "ExitScreenClose").gameObject;
			GameObject restart = Obj("Restart", canvasObject);
			restart.AddComponent<Image>().sprite = Blank("Restart");
			restart.AddComponent<Button>().onClick.AddPersistentListener(restart.AddComponent<Restart>(), "RestartTheGame");

			GameObject gamePlay = Obj("GamePlay");
			gamePlay.AddComponent<GamePlay>();
			Balls balls = gamePlay.AddComponent<Balls>();
			balls.gameplaySceneCanvas = canvas;
			balls.endGamePanel = Obj("EndGamePanel", canvasObject, active: false);
			balls.endGameText = Label("EndGameText", balls.endGamePanel, "Game ends in", active: false).gameObject;
			balls.endGameTime = Label("EndGameTime", balls.endGameText).gameObject;
			balls.endGameBtn = Btn("EndGameButton", balls.endGamePanel, balls, "EndGameButtonMethod", active: false).gameObject;

			// The winning screen and settings, over the game on their own canvas.
			GameObject popupCanvas = Obj("PopupCanvas");
			popupCanvas.AddComponent<Canvas>();
			popupCanvas.AddComponent<GraphicRaycaster>();
			BingoWinScript win = Obj<BingoWinScript>("WinningScreen", popupCanvas, active: false);
			balls.winningScreen = win.gameObject;
			win.canvas = canvas;
			balls.ScoreBoard = Obj("ScoreBoard", win.gameObject);
			balls.ScoreBoard.AddComponent<Animator>();
			win.CardsPlayed = Label("CardsPlayed", balls.ScoreBoard);
			win.betPerCard = Label("BetPerCard", balls.ScoreBoard);
			win.winningData = Label("CoinsWon", balls.ScoreBoard);
			win.winningParticleSystem = Obj<ParticleSystem>("WinningParticles", win.gameObject);
			Btn("PlayAgainButton", balls.ScoreBoard, win, "PlayAgain");
			Btn("LikeUsButton", balls.ScoreBoard, win, "LikeUsONFacebook");

			SettingsSceneScript settings = Obj<SettingsSceneScript>("SettingsSceneObject", popupCanvas, active: false);
			game.settingScreen = settings.gameObject;
			settings.canvas = canvas;
			Slider music = Obj<Slider>("MusicSlider", settings.gameObject);
			music.onValueChanged.AddPersistentListener(music.gameObject.AddComponent<BgmVolumeController>(), "MusicVolumeChange");
			Slider sfx = Obj<Slider>("SfxSlider", settings.gameObject);
			sfx.onValueChanged.AddPersistentListener(sfx.gameObject.AddComponent<SfxVolumeController>(), "SfxVolumeChange");
			Btn("CreditsButton", settings.gameObject, settings, "OpenCreditsScreen");
			Btn("RateUsButton", settings.gameObject, settings, "RateusButtonClick");
			Btn("CloseButton", settings.gameObject, settings, "CloseSettingsScreen");
			settings.creditsScreen = Obj("CreditsScreen", settings.gameObject, active: false);
			settings.creditsClose = Btn("CloseButton", settings.creditsScreen, settings, "CloseCreditsScreen").gameObject;
		}
	}
}
