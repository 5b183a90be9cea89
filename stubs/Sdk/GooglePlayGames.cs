/*
 * Stand-in for the game-services plugin's platform object (GooglePlayGames.PlayGamesPlatform) with
 * the members the game calls: sign-in of a local player (no account; it always succeeds), sign-out,
 * the invitation delegate and the realtime multiplayer client (RealTime, in
 * GooglePlayGames/RealTimeMultiplayer.cs).
 * Settings: GPGS_PLAYER_ID (default "player" and the process id), GPGS_PLAYER_NAME (default
 * "Player"), GPGS_ROOM_DIR (the folder the players of this machine share, default gpgs-rooms in
 * the system temp folder), GPGS_AUTO_ACCEPT=1 (invitations arrive marked to be accepted at once).
 * Stand-in only: new PlayGamesPlatform(playerId, playerName) is one more device, such as a test's
 * second participant; Poll() delivers what has arrived for a device. A hidden object polls each
 * device on every engine frame; it is made again after the player's objects were reset. When the
 * app quits, the device's player leaves its room and goes offline.
 */
using System;
using System.IO;
using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		private static PlayGamesPlatform instance;

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform (Setting ("GPGS_PLAYER_ID", "player" + Environment.ProcessId), Setting ("GPGS_PLAYER_NAME", "Player"));
				instance.EnsurePoller ();
				return instance;
			}
		}

		// Stand-in only: this device's player.
		public readonly string playerId, playerName;

		// Stand-in only: the shouldAutoAccept that invitations arrive with.
		public bool AutoAcceptInvitations = Setting ("GPGS_AUTO_ACCEPT", "0") == "1";

		public RealTimeMultiplayerClient RealTime { get; private set; }

		private bool authenticated;
		private InvitationReceivedDelegate invitationDelegate;
		private DevicePoller poller;

		// Stand-in only: one more device.
		public PlayGamesPlatform (string playerId, string playerName)
		{
			this.playerId = playerId;
			this.playerName = playerName;
			RealTime = new RealTimeMultiplayerClient (this);
		}

		public void Authenticate (Action<bool> callback)
		{
			EnsurePoller ();
			authenticated = true;
			File.WriteAllText (Path.Combine (Folder ("online"), playerId), playerName);
			Console.WriteLine ("[games] " + playerName + " (" + playerId + ") signed in");
			callback (true);
		}

		public bool IsAuthenticated ()
		{
			return authenticated;
		}

		public string GetUserDisplayName ()
		{
			return authenticated ? playerName : string.Empty;
		}

		public void SignOut ()
		{
			authenticated = false;
			File.Delete (Path.Combine (Folder ("online"), playerId));
			Console.WriteLine ("[games] " + playerName + " (" + playerId + ") signed out");
		}

		// Stand-in only: the device's app ends, so its player leaves its room and goes offline.
		internal void Quit ()
		{
			RealTime.LeaveRoom ();
			File.Delete (Path.Combine (Folder ("online"), playerId));
		}

		public void RegisterInvitationDelegate (InvitationReceivedDelegate deleg)
		{
			invitationDelegate = deleg;
		}

		// Stand-in only: runs the callbacks that are due and the messages that have arrived.
		public void Poll ()
		{
			RealTime.Poll ();
		}

		internal void InvitationReceived (Invitation invitation)
		{
			if (invitationDelegate != null)
				invitationDelegate (invitation, AutoAcceptInvitations);
		}

		internal string Folder (string name)
		{
			string path = Path.Combine (Setting ("GPGS_ROOM_DIR", Path.Combine (Path.GetTempPath (), "gpgs-rooms")), name);
			Directory.CreateDirectory (path);
			return path;
		}

		internal void EnsurePoller ()
		{
			if (poller != null)
				return;
			GameObject go = new GameObject ("GamesServicesPoller");
			UnityEngine.Object.DontDestroyOnLoad (go);
			poller = go.AddComponent<DevicePoller> ();
			poller.device = this;
		}

		private static string Setting (string name, string fallback)
		{
			string value = Environment.GetEnvironmentVariable (name);
			return string.IsNullOrEmpty (value) ? fallback : value;
		}
	}

	internal class DevicePoller : MonoBehaviour
	{
		internal PlayGamesPlatform device;

		void Update ()
		{
			device.Poll ();
		}

		void OnApplicationQuit ()
		{
			device.Quit ();
		}
	}
}
