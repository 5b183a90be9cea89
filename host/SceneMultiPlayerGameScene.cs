// MultiPlayerGameScene: the match. The player's card template (cloned into "MultiplayerCard" as BingoCard0) and
// the opponent's ("OpponentCardWindow", cloned into "OppCardParent" as OpponentCardBingoCard; its buttons are
// OppButton1-OppButton25 so that a friend's daub "ButtonN" names "OppButtonN"), the ball templates, the
// reference board, the pattern matching with the two characters, and the result and connection windows.
// The templates come before GamePlay and GamePlay before ReferenceObject: their Starts reset the card statics
// and find the ball animation before ReferenceObject's Start deals the cards and the balls.
using System.Linq;
using BingoMain;
using GameScene;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildMultiPlayerGameScene()
		{
			foreach (string name in new[] { "Pop", "1stRoll", "2ndRoll", "3rdRoll", "4thRoll", "5thRoll", "Ball Disable", "BlinkingOfNumber" })
				Resources.Register(name, Controller(name));

			GameObject canvasObject = Obj("Canvas");
			Canvas canvas = canvasObject.AddComponent<Canvas>();
			canvasObject.AddComponent<GraphicRaycaster>();
			Background(canvasObject);
			Sprite[] bingoType = { Blank("Bingo"), Blank("DoubleBingo"), Blank("TripleBingo"), Blank("MegaBingo") };
			BingoCardHighlighting highlighting = Obj<BingoCardHighlighting>("BingoCardHighlighting");

			GameObject celebration = Obj("BingoCelebration", canvasObject);
			GameObject[] shows = new[] { "Celebration", "BingoAnim", "BonusBingoAnim" }.Select(name =>
			{
				Image image = Obj<Image>(name, celebration);
				image.enabled = false;
				image.gameObject.AddComponent<Animator>();
				return image.gameObject;
			}).ToArray();

			GameObject panel = Obj("Panel", canvasObject);
			GameObject sample = Card("BingoSampleCard", panel, "Button", false, "HighLight", bingoType);
			sample.AddComponent<GeneratingBingoCards>();
			foreach (Button cell in sample.GetComponentsInChildren<Button>())
				cell.onClick.AddPersistentListener(highlighting, "ToKnowClick", cell);
			Obj("MultiplayerCard", panel);
			Card("OpponentCardWindow", panel, "OppButton", true, "OppHighLight", bingoType);
			Obj("OppCardParent", panel);
			Text opponentName = Label("OpponentName", panel);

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
			animations.enabled = false;
			GameObject ballsCount = Obj("BallsCount", canvasObject);
			animations.ballsCountObject = ballsCount;
			ballsCount.AddComponent<Animator>();
			animations.remainingBallText = Label("RemainingBalls", ballsCount, "75").gameObject;

			HighLightingNumbers reference = Obj<HighLightingNumbers>("NumberReference", canvasObject);
			reference.gameObject.AddComponent<Image>();
			reference.panel = panel;
			for (int n = 1; n <= 75; n++) Label("Text" + n, reference.gameObject, n.ToString());
			Picture("CurrentNumber1", reference.gameObject);
			reference.referenceWindowClose = Btn("CloseButton", reference.gameObject, reference, "Close").gameObject;
			Btn("ReferenceButton", canvasObject, reference, "ShowAll");

			MpPatternMatching matching = Obj<MpPatternMatching>("MatchedLine", tag: "MatchedLine");
			matching.bingoCelebrationObject = shows[0];
			matching.bingoAnim = shows[1];
			matching.bonusBingoAnim = shows[2];
			matching.bingoType = bingoType;
			matching.player1Character = Obj<Animator>("Player1Character", canvasObject).gameObject;
			matching.player2Character = Obj<Animator>("Player2Character", canvasObject).gameObject;

			GameObject gamePlay = Obj("GamePlay");
			gamePlay.AddComponent<Balls>();
			MPSceneReferenceScript mp = gamePlay.AddComponent<MPSceneReferenceScript>();
			mp.opponentNameText = opponentName;

			GameObject referenceObject = Obj("ReferenceObject");
			GamePlaySceneReferenceScript game = referenceObject.AddComponent<GamePlaySceneReferenceScript>();
			game.canvas = canvas;
			game.HomeBtn = Btn("HomeButton", canvasObject, game, "BackButtonPress").gameObject;
			game.exitScreen = Obj("ExitWindow", canvasObject, active: false);
			Label("ExitText", game.exitScreen, "Do you want to leave the game?");
			game.yesButton = Btn("YesButton", game.exitScreen, game, "BackToHomeScreen").gameObject;
			game.closeExit = Btn("NoButton", game.exitScreen, game, "ExitScreenClose").gameObject;

			mp.gameOverWindow = Obj("GameOverWindow", canvasObject, active: false);
			mp.gameOverText = Label("GameOverText", mp.gameOverWindow);
			Btn("HomeButton", mp.gameOverWindow, game, "BackToHomeScreen");
			mp.internetConnectionLoadingAlert = Obj<MpInternetConnectionManager>("InternetConnectionLoadingAlert", canvasObject, active: false).gameObject;
			Label("AlertText", mp.internetConnectionLoadingAlert, "Connection lost.");
		}

		/// <summary>A card template: 25 cells named cellName, or cellName1-cellName25 when numbered (child 0 the daub, child 1 the number; the
		/// free centre takes no tap), then the bars that light on a bingo, and the card's bingo count.</summary>
		static GameObject Card(string name, GameObject parent, string cellName, bool numbered, string daubName, Sprite[] bingoType)
		{
			GameObject card = Obj(name, parent);
			card.AddComponent<BingoCountOnEachCard>().bingoType = bingoType;
			for (int i = 0; i < 25; i++)
			{
				Button cell = Obj<Button>(numbered ? cellName + (i + 1) : cellName, card);
				cell.interactable = i != 12;
				Image daub = Obj<Image>(daubName, cell.gameObject);
				daub.sprite = Blank("Daub");
				daub.enabled = false;
				daub.gameObject.AddComponent<Animator>();
				Label("Text", cell.gameObject).gameObject.AddComponent<Animator>();
			}
			foreach (string bar in Enumerable.Range(1, 5).Select(n => "HorizontalBar" + n).Concat(Enumerable.Range(1, 5).Select(n => "VerticalBar" + n))
				.Concat(new[] { "CrossBarRight", "CrossBarLeft", "4Corners" }))
			{
				Image image = Obj<Image>(bar, card);
				image.sprite = Blank("Line");
				image.enabled = false;
			}
			return card;
		}
	}
}
