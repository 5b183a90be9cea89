/*
 * Plays friend matches against a second game-services device built in the test. That device joins
 * the game's rooms, exchanges messages encoded by MessageCoder and records everything the game
 * sends. The tests follow the inviting side from sign-in to a lost match, and the invited side,
 * which waits for the friend's balls before opening its game scene and then wins. They also cover
 * the failure paths: a room that fails, invitations whose other side has gone, and a friend
 * leaving mid-match. The game only advances on its frames, so each message from the friend is
 * followed by a wait before the check.
 */
using System.Collections.Generic;
using System.Linq;
using BingoMain;
using General;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using MPProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class FriendsMatchTests
	{
		/// <summary>The other participant, a second device of the game-services stand-in that the game's frames poll.</summary>
		class Friend : RealTimeMultiplayerListener
		{
			/// <summary>
			/// Signed in as a second player; the game's frames poll it, so anything it sends is
			/// only seen after game.Run waits.
			/// </summary>
			public readonly PlayGamesPlatform Device = new PlayGamesPlatform("friend", "Friend");
			public readonly List<byte[]> Received = new List<byte[]>();
			/// <summary>
			/// Set by the invitation delegate when the game invites this device; null until then.
			/// </summary>
			public Invitation Invitation;
			public bool Connected;

			public Friend()
			{
				Device.Authenticate(_ => { });
				// Captures the invitation without accepting it, so each test chooses when the
				// friend joins.
				Device.RegisterInvitationDelegate((invitation, autoAccept) => Invitation = invitation);
			}

			public void OnRoomConnected(bool success) => Connected = success;
			public void OnParticipantLeft(Participant participant) => Connected = false;
			/// <summary>
			/// Every message from the game is kept in arrival order; Last&lt;T&gt; searches this
			/// list from the end.
			/// </summary>
			public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data) => Received.Add(data);

			/// <summary>
			/// Returns the latest message of that kind; LINQ's Last throws
			/// InvalidOperationException if none has arrived.
			/// </summary>
			public T Last<T>(MessageKind kind) => MessageCoder.Decode<T>(Received.Last(m => MessageCoder.KindOf(m) == kind));
			public void Send(MessageKind kind, object data) => Device.RealTime.SendMessageToAll(true, MessageCoder.Encode(kind, data));
		}

		// A card in the game's layout, row by row: column c holds 15c+1 to 15c+15.
		static readonly List<int> FriendCard = Enumerable.Range(0, 25).Select(i => i % 5 * 15 + i / 5 + 1).ToList();

		/// <summary>The lobby, signed in (through the inbox, whose room fails with no invitation), with the friend online.</summary>
		static Game ToLobby(out Friend friend)
		{
			// Signing in through the inbox opens a room that fails with no invitation; the
			// ten-second wait lets that failure finish before the friend is created.
			Game game = MultiplayerTests.ToLobby();
			game.Run("tap InboxButton", "tap SignInAlert/SignInButton", "wait 10");
			friend = new Friend();
			return game;
		}

		static string[] Texts(Game game, string card, string cell) =>
			Enumerable.Range(1, 25).Select(c => game.Find<Text>(card + "/" + cell + c + "/Text").text).ToArray();

		[Fact]
		public void FriendsMatchByInvitation()
		{
			using Game game = MultiplayerTests.ToLobby();
			var friend = new Friend();
			// The player is not signed in yet, so the sign-in alert comes first; signing in then
			// goes on to send the invitation, which the friend's delegate captures.
			game.Run("tap PlayWithFriendsButton");
			Assert.True(game.Find("SignInAlert").activeSelf);
			game.Run("tap SignInAlert/SignInButton", "wait 0.1");
			friend.Device.RealTime.AcceptInvitation(friend.Invitation.InvitationId, friend);
			game.Run("wait 0.1");
			Assert.True(friend.Connected);
			// On the inviting side, the friend's card reaching the game is what opens the game
			// scene.
			friend.Send(MessageKind.PlayerData, new PlayerData { oppUserName = "Friend", oppPlayerProfile_ImageURL = "", cardsInOppPlayer = FriendCard });
			game.Run("wait 0.1");

			GameControllerScript gc = GameControllerScript.gameController;
			Assert.Equal("MultiPlayerGameScene", SceneManager.GetActiveScene().name);
			Assert.Equal("Friend", game.Find<Text>("OpponentName").text);
			Assert.Equal(FriendCard.Select(n => n.ToString()), Texts(game, "OppCardParent/OpponentCardBingoCard", "OppButton"));
			Assert.Equal(PlayGamesPlatform.Instance.GetUserDisplayName(), friend.Last<PlayerData>(MessageKind.PlayerData).oppUserName);
			Assert.Equal(gc.multiPlayerMyCardList, friend.Last<PlayerData>(MessageKind.PlayerData).cardsInOppPlayer);
			// The inviting side deals the balls: a permutation of 1 to 75 plus the pattern type,
			// the same values it keeps in GameControllerScript.
			BallContainerData balls = friend.Last<BallContainerData>(MessageKind.BallContainer);
			Assert.Equal(gc.multiPlayerBallContainer, balls.ballContainertoOppPlayer);
			Assert.Equal(Enumerable.Range(1, 75), balls.ballContainertoOppPlayer.OrderBy(n => n));
			Assert.Equal(gc.mutiplayerRandomType, balls.patternType);

			// Daubs both ways.
			friend.Send(MessageKind.ButtonDaub, new ButtonDaubData { daubButtonId = "Button7" });
			game.Run("wait 0.1");
			Assert.True(game.Find<Image>("OppCardParent/OpponentCardBingoCard/OppButton7/OppHighLight").enabled);
			// Reports the first number of the player's own card as generated before its cell is
			// tapped, so the tap is sent to the friend as a daub.
			game.Find<BingoCardHighlighting>("BingoCardHighlighting").GeneratedNumber(gc.multiPlayerMyCardList[0]);
			game.Run("tap BingoCard0/Button1", "wait 0.1");
			Assert.Equal("Button1", friend.Last<ButtonDaubData>(MessageKind.ButtonDaub).daubButtonId);

			// The friend's bingo: its bar and the celebration, then the match is lost.
			friend.Send(MessageKind.BingoWin, new BingoWinData { gettingBingo = true, bingoPatternBarName = "VerticalBar2" });
			game.Run("wait 0.1");
			Assert.True(game.Find<Image>("OppCardParent/OpponentCardBingoCard/VerticalBar2").enabled);
			Assert.True(game.Find<Image>("BingoCelebration/BingoAnim").enabled);
			Assert.Null(game.Find("GameOverWindow"));
			// The lost window appears only after the two-second celebration; the coin total stays
			// at 20,000, the amount a fresh data folder starts with in these tests.
			game.Wait(2);
			Assert.Equal("YOU LOST", game.Find<Text>("GameOverWindow/GameOverText").text);
			Assert.Equal(1, PlayerPrefs.GetInt("MpGameLoseCount"));
			Assert.Equal(20000, PlayerPrefs.GetInt("TotalCoin"));
		}

		[Fact]
		public void InvitedSideWaitsForTheBallsAndWinsWithThem()
		{
			using Game game = ToLobby(out Friend friend);
			// A withdrawn invitation, then the live one.
			friend.Device.RealTime.CreateWithInvitationScreen(1, 1, 0, friend);
			friend.Device.RealTime.LeaveRoom();
			friend.Device.RealTime.CreateWithInvitationScreen(1, 1, 0, friend);
			game.Run("wait 0.1", "tap InvitationScreen/AcceptButton", "wait 0.1");
			Assert.True(friend.Connected);
			friend.Send(MessageKind.PlayerData, new PlayerData { oppUserName = "Friend", oppPlayerProfile_ImageURL = "", cardsInOppPlayer = FriendCard });
			game.Run("wait 0.1");
			// Still the menu: the invited side does not open the game scene on the friend's card
			// alone.
			Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);

			List<int> card = friend.Last<PlayerData>(MessageKind.PlayerData).cardsInOppPlayer;
			List<int> balls = Enumerable.Range(1, 75).ToList();
			// The first five numbers of the game's card, its top row in order, are called first.
			MultiplayerTests.CallFirst(balls, card.Take(5));
			friend.Send(MessageKind.BallContainer, new BallContainerData { ballContainertoOppPlayer = balls, patternType = "Horizontal&Vertical" });
			game.Run("wait 0.1");
			Assert.Equal("MultiPlayerGameScene", SceneManager.GetActiveScene().name);
			Assert.Equal(balls, GameControllerScript.gameController.multiPlayerBallContainer);

			// Balls are called four seconds apart, so the fifth is out at 16 s. Daubing Button1 to
			// Button5 then completes the top row, reported as HorizontalBar1.
			game.Wait(16.1f);
			game.Run("tap BingoCard0/Button1", "tap BingoCard0/Button2", "tap BingoCard0/Button3", "tap BingoCard0/Button4", "tap BingoCard0/Button5", "wait 0.1");
			BingoWinData bingo = friend.Last<BingoWinData>(MessageKind.BingoWin);
			Assert.True(bingo.gettingBingo);
			Assert.Equal("HorizontalBar1", bingo.bingoPatternBarName);
			game.Wait(2);
			Assert.Equal("YOU WON", game.Find<Text>("GameOverWindow/GameOverText").text);
			Assert.Equal(1, PlayerPrefs.GetInt("MpGameWonCount"));
		}

		[Fact]
		public void AFailedRoomClosesMatchmakingAndALeavingFriendEndsTheMatch()
		{
			using Game game = MultiplayerTests.ToLobby();
			// With no friend waiting, the room started by Play With Friends fails; its loading
			// alert closes after ten seconds and matchmaking fades out.
			game.Run("tap InboxButton", "tap SignInAlert/SignInButton", "wait 10", "tap PlayWithFriendsButton", "wait 0.1");
			Assert.True(game.Find("InternetConnectionLoadingAlert").activeSelf);
			game.Wait(10);
			Assert.Null(game.Find("InternetConnectionLoadingAlert"));
			Assert.Equal("MatchmakingscreenFadeOut", game.Find<Animator>("MatchmakingScreen").PlayedState);
			Assert.False(MultiplayerManager.Instance.multiplayerGame);

			// An invitation accepted as its inviter leaves: the room ends in the lobby.
			var friend = new Friend();
			friend.Device.RealTime.CreateWithInvitationScreen(1, 1, 0, friend);
			game.Run("wait 0.1");
			// The inviter leaves after its invitation reached the game but before the game accepts
			// it.
			friend.Device.RealTime.LeaveRoom();
			game.Run("tap InvitationScreen/AcceptButton", "wait 0.1");
			Assert.True(game.Find("InternetConnectionLoadingAlert").activeSelf);
			Assert.False(MultiplayerManager.Instance.multiplayerGame);
			game.Wait(10);

			// An invitation accepted after its inviter went back to the title: the inviter leaves the room.
			game.Run("tap PlayWithFriendsButton", "back");
			friend.Device.RealTime.AcceptInvitation(friend.Invitation.InvitationId, friend);
			game.Run("wait 0.1");
			Assert.Equal(("TitleScene", false), (SceneManager.GetActiveScene().name, friend.Connected));
			Assert.False(MultiplayerManager.Instance.multiplayerGame);
			game.Run("tap PlayButton");

			// Quick match from both sides pairs them; then the friend leaves.
			game.Run("tap QuickMatchButton");
			// Both sides ask for a quick match, so the rooms pair them.
			friend.Device.RealTime.CreateQuickGame(1, 1, 0, friend);
			game.Run("wait 0.1");
			Assert.True(friend.Connected);
			friend.Send(MessageKind.PlayerData, new PlayerData { oppUserName = "Friend", oppPlayerProfile_ImageURL = "", cardsInOppPlayer = FriendCard });
			game.Run("wait 5");
			Assert.Equal("MultiPlayerGameScene", SceneManager.GetActiveScene().name);
			friend.Device.RealTime.LeaveRoom();
			game.Run("wait 0.1");
			Assert.True(game.Find("InternetConnectionLoadingAlert").activeSelf);
			// After the loading alert's ten seconds the match ends as a lost connection, counted
			// neither as a win nor as a loss.
			game.Wait(10);
			Assert.Equal("CONNECTION LOST", game.Find<Text>("GameOverWindow/GameOverText").text);
			Assert.False(PlayerPrefs.HasKey("MpGameWonCount") || PlayerPrefs.HasKey("MpGameLoseCount"));
		}
	}
}
