// Parts that more than one scene holds: the bingo card template, the balls with the reference board, the
// celebration and the settings window.
using System.Linq;
using Audio;
using BingoMain;
using Settings;
using UnityEngine;
using UnityEngine.UI;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		/// <summary>The scene's canvas, taking taps, with the background.</summary>
		static Canvas MainCanvas()
		{
			GameObject canvasObject = Obj("Canvas");
			Canvas canvas = canvasObject.AddComponent<Canvas>();
			canvasObject.AddComponent<GraphicRaycaster>();
			Background(canvasObject);
			return canvas;
		}

		/// <summary>The player's card template, dealt by GeneratingBingoCards; a cell's tap goes to ToKnowClick.</summary>
		static GameObject PlayerCard(GameObject parent, BingoCardHighlighting highlighting, Sprite[] bingoType)
		{
			GameObject sample = Card("BingoSampleCard", parent, "Button", false, "HighLight", bingoType);
			sample.AddComponent<GeneratingBingoCards>();
			foreach (Button cell in sample.GetComponentsInChildren<Button>())
				cell.onClick.AddPersistentListener(highlighting, "ToKnowClick", cell);
			return sample;
		}

		/// <summary>A card template: 25 cells named cellName, or cellName1-cellName25 when numbered (child 0 the daub,
		/// child 1 the number, named "Text" as Unity names a button's label; the free centre takes no tap), then the bars
		/// that light on a bingo, and the card's bingo count.</summary>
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

		/// <summary>The ball templates, one per column, where the called balls go, the ball count, and the reference
		/// board (Text1-Text75, the marker on the last number, its close and open buttons).</summary>
		static BallAnimations BallsAndReference(GameObject canvasObject, GameObject panel, string ballsToCall)
		{
			foreach (string name in new[] { "Pop", "1stRoll", "2ndRoll", "3rdRoll", "4thRoll", "5thRoll", "Ball Disable", "BlinkingOfNumber" })
				Resources.Register(name, Controller(name));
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
			animations.remainingBallText = Label("RemainingBalls", ballsCount, ballsToCall).gameObject;

			HighLightingNumbers reference = Obj<HighLightingNumbers>("NumberReference", canvasObject);
			reference.gameObject.AddComponent<Image>();
			reference.panel = panel;
			for (int n = 1; n <= 75; n++) Label("Text" + n, reference.gameObject, n.ToString());
			Picture("CurrentNumber1", reference.gameObject);
			reference.referenceWindowClose = Btn("CloseButton", reference.gameObject, reference, "Close").gameObject;
			Btn("ReferenceButton", canvasObject, reference, "ShowAll");
			return animations;
		}

		/// <summary>The bingo celebration: the glow, the bingo kind, the bonus.</summary>
		static GameObject[] Celebration(GameObject canvasObject)
		{
			GameObject celebration = Obj("BingoCelebration", canvasObject);
			return new[] { "Celebration", "BingoAnim", "BonusBingoAnim" }.Select(name =>
			{
				Image image = Obj<Image>(name, celebration);
				image.enabled = false;
				image.gameObject.AddComponent<Animator>();
				return image.gameObject;
			}).ToArray();
		}

		/// <summary>The settings window with the volume sliders and the credits window.</summary>
		static SettingsSceneScript SettingsWindow(GameObject parent, Canvas canvas)
		{
			SettingsSceneScript settings = Obj<SettingsSceneScript>("SettingsSceneObject", parent, active: false);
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
			return settings;
		}
	}
}
