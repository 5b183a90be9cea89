// MultiPlayerGameScene: the match. The player's card template (cloned into "MultiplayerCard" as BingoCard0) and
// the opponent's ("OpponentCardWindow", cloned into "OppCardParent" as OpponentCardBingoCard; its buttons are
// OppButton1-OppButton25 so that a friend's daub "ButtonN" names "OppButtonN"), the ball templates, the
// reference board, the pattern matching with the two characters, and the result and connection windows.
// The templates come before GamePlay and GamePlay before ReferenceObject: their Starts reset the card statics
// and find the ball animation before ReferenceObject's Start deals the cards and the balls.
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
			Canvas canvas = MainCanvas();
			GameObject canvasObject = canvas.gameObject;
			Sprite[] bingoType = { Blank("Bingo"), Blank("DoubleBingo"), Blank("TripleBingo"), Blank("MegaBingo") };
			BingoCardHighlighting highlighting = Obj<BingoCardHighlighting>("BingoCardHighlighting");

			GameObject[] shows = Celebration(canvasObject);

			GameObject panel = Obj("Panel", canvasObject);
			PlayerCard(panel, highlighting, bingoType);
			Obj("MultiplayerCard", panel);
			Card("OpponentCardWindow", panel, "OppButton", true, "OppHighLight", bingoType);
			Obj("OppCardParent", panel);
			Text opponentName = Label("OpponentName", panel);

			BallsAndReference(canvasObject, panel, "75").enabled = false;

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

			mp.gameOverWindow = Obj("GameOverWindow", canvasObject, active: false, tag: "Window");
			mp.gameOverText = Label("GameOverText", mp.gameOverWindow);
			Btn("HomeButton", mp.gameOverWindow, game, "BackToHomeScreen");
			mp.internetConnectionLoadingAlert = Obj<MpInternetConnectionManager>("InternetConnectionLoadingAlert", canvasObject, active: false).gameObject;
			Label("AlertText", mp.internetConnectionLoadingAlert, "Connection lost.");
		}
	}
}
