// BingoGame: the single-player round. The card template (cloned per card by GeneratingBingoCards), the ball
// templates (cloned per ball by GeneratingRandomBalls), the reference board, the matching and celebration,
// the end-game panel, and on a canvas of their own (their opening turns the game canvas's raycaster off)
// the winning screen and settings. The template card comes first: its Start resets the card statics before
// GamePlay's Start deals the cards, and DragScript takes the last object tagged BingoCard as the last card.
using BingoMain;
using GameScene;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildBingoGame()
		{
			GameObject dot = Obj<Image>("DotImage").gameObject;
			UnityPlayer.MakeAsset(dot);
			Resources.Register("DotImage", dot);

			Canvas canvas = MainCanvas();
			GameObject canvasObject = canvas.gameObject;
			Sprite[] bingoType = { Blank("Bingo"), Blank("DoubleBingo"), Blank("TripleBingo"), Blank("MegaBingo") };
			BingoCardHighlighting highlighting = Obj<BingoCardHighlighting>("BingoCardHighlighting");

			PlayerCard(canvasObject, highlighting, bingoType).tag = "BingoCard";

			// The cards' page: HighLightingNumbers scales "Panel"; DragScript pages the container by drag.
			GameObject panel = Obj("Panel", canvasObject);
			DragScript drag = Obj<DragScript>("ScrollView", panel);
			drag.scrollRect = drag.gameObject.AddComponent<ScrollRect>();
			drag.container = Obj("ScrollContainer", drag.gameObject, tag: "ScrollContainer").GetComponent<RectTransform>();
			Obj("DotContainer", panel, tag: "DotContainer");
			drag.Selected = Picture("SelectedDot", panel, active: false);
			drag.UnSelected = Picture("UnSelectedDot", panel, active: false);

			BallsAndReference(canvasObject, panel, "30");

			// The celebration: the glow, the bingo kind, the bonus.
			GameObject[] shows = Celebration(canvasObject);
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

			game.settingScreen = SettingsWindow(popupCanvas, canvas).gameObject;
		}
	}
}
