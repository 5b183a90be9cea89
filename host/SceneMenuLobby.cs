// MenuScene's multiplayer tab: MPLobbySceneReferenceScript on "MultiplayerReferenceObject" with its screens and
// buttons, the multiplayer bet with its pay table, the object tagged MultiplayerGameController where the match's
// cards are made and the opponent's profile is fetched, the sign-in, quick match and sign-out. All of it sits
// under MainMenuScript's MultiplayerModeParent; the sign-in button goes on MainMenuScript's sign-in alert.
using System.Linq;
using MenuScene;
using UnityEngine;
using static BingoHost.Kit;

namespace BingoHost
{
	public static partial class Scenes
	{
		static void BuildMenuLobby()
		{
			MainMenuScript menu = Object.FindObjectOfType<MainMenuScript>();
			GameObject tab = menu.MultiplayerModeParent;

			GameObject controller = Obj("MultiplayerGameController", tab, tag: "MultiplayerGameController");
			controller.AddComponent<MpBingoCardArrayGenerator>();
			controller.AddComponent<PlayerManager>();
			controller.AddComponent<MpUsernameMapping>().profileUrl = ProfileUrl;

			GameObject referenceObject = Obj("MultiplayerReferenceObject", tab);
			MPLobbySceneReferenceScript lobby = referenceObject.AddComponent<MPLobbySceneReferenceScript>();
			MPAuthenticationScript auth = referenceObject.AddComponent<MPAuthenticationScript>();
			MultiplayerMainMenu mainMenu = referenceObject.AddComponent<MultiplayerMainMenu>();
			auth.signInAlertScreen = lobby.signInAlertScreen = menu.signInAlertScreen;
			Btn("SignInButton", menu.signInAlertScreen, auth, "SignIn");
			lobby.multiplayerTabBtn = menu.multiplayerBtn;
			lobby.multiplayerTabSelectSprite = menu.gameModeSelectionSprite[3];

			// The bet per match with its pay table (hidden while matchmaking).
			BetPerCardScript bet = Obj<BetPerCardScript>("MultiplayerBetPerCard", tab);
			lobby.paytableParent = bet.gameObject;
			bet.betText = Label("BetText", bet.gameObject);
			bet.plus = Btn("PlusButton", bet.gameObject, bet, "MultiplayerAddition").gameObject;
			bet.minus = Btn("MinusButton", bet.gameObject, bet, "MultiplayerSubtraction").gameObject;
			bet.payoutTexts = Enumerable.Range(1, 5).Select(n => Label("Payout" + n, bet.gameObject)).ToArray();

			// The mode buttons; the info button also closes the matchmaking screen (its second sprite).
			lobby.infoBtnSprites = new[] { Blank("info"), Blank("close") };
			lobby.infoBtn = Btn("InfoButton", tab, lobby, "infoClick").gameObject;
			lobby.infoBtn.GetComponent<UnityEngine.UI.Image>().sprite = lobby.infoBtnSprites[0];
			lobby.playWithRandomBtn = Btn("PlayWithRandomButton", tab, lobby, "StartBattle").gameObject;
			lobby.playWithFriendsBtn = Btn("PlayWithFriendsButton", tab, lobby, "OnInvite").gameObject;
			lobby.inboxBtn = Btn("InboxButton", tab, lobby, "OnInboxClicked").gameObject;
			foreach (GameObject b in new[] { lobby.playWithRandomBtn, lobby.playWithFriendsBtn, lobby.inboxBtn }) b.AddComponent<Animator>();
			Btn("QuickMatchButton", tab, mainMenu, "OnQuickMatch");
			Btn("SignOutButton", tab, mainMenu, "OnSignoutClicked");

			lobby.infoScreen = Obj("InfoScreen", tab, active: false);
			lobby.infoScreen.AddComponent<Animator>();
			Label("InfoText", lobby.infoScreen, "Play a bingo match against one opponent: the first to complete the pattern wins.");
			Label("InboxText", lobby.infoScreen, "Opening your invitations...", active: false);
			lobby.infoCloseBtn = Btn("CloseButton", lobby.infoScreen, lobby, "InfoScreenClose").gameObject;

			// The matchmaking screen: finding an opponent starts the random battle (inert while a room is being made).
			lobby.matchMackingScreen = Obj("MatchmakingScreen", tab, active: false);
			lobby.matchMackingScreen.AddComponent<Animator>();
			Label("MatchmakingText", lobby.matchMackingScreen, "Finding an opponent...");
			Btn("FindOpponentButton", lobby.matchMackingScreen, lobby, "StartRandomPlayerBattle");
			lobby.matchmakingCloseBtn = Btn("CloseButton", lobby.matchMackingScreen, lobby, "MatchMakingScreenClose").gameObject;

			lobby.InvitationScreen = Obj("InvitationScreen", tab, active: false);
			Label("InvitationText", lobby.InvitationScreen, "A friend invites you to a match.");
			Btn("AcceptButton", lobby.InvitationScreen, lobby, "OnInboxClicked");

			lobby.internetConnectionAlert = Obj("InternetConnectionAlertWindow", tab, active: false, tag: "Window");
			Label("AlertText", lobby.internetConnectionAlert, "No internet connection.");
			Btn("CloseButton", lobby.internetConnectionAlert, lobby, "CloseInternetAlert");

			lobby.internetConnectionLoadingAlert = Obj<MpInternetConnectionManager>("InternetConnectionLoadingAlert", tab, active: false).gameObject;
			Label("AlertText", lobby.internetConnectionLoadingAlert, "Connection lost.");

			lobby.coinAlertWindow = Obj("CoinAlertScreen", tab, active: false, tag: "Window");
			Label("AlertText", lobby.coinAlertWindow, "You do not have enough coins to play.");
			Btn("CloseButton", lobby.coinAlertWindow, lobby, "CoinAlertWindowClose");
		}
	}
}
