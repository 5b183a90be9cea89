/*
 * Stand-in for the game-services plugin's realtime multiplayer (GooglePlayGames.BasicApi.Multiplayer):
 * the RealTime client, its listener, Invitation and Participant, with the members the game calls.
 * Rooms hold two players. Devices meet through the shared folder (GPGS_ROOM_DIR), with no server:
 *   online/<player id>        one file per signed-in player; the invitation screen picks the other
 *                             player who signed in last
 *   quick/<room id>.ticket    a quick-match room waiting for its second player, who takes the file
 *   mail/<player id>/*.msg    the player's incoming messages, one file each: invite, withdraw (the
 *                             inviter left before anyone joined), join, data, leave
 * In a room the player who made it (the inviter, or whoever opened the quick-match room) is "p_1"
 * and the one who joined is "p_2". Nothing is delivered until the device polls, so every callback
 * runs on the engine's frames (or in a test's call of PlayGamesPlatform.Poll).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Participant
	{
		public string ParticipantId { get; private set; }
		public string DisplayName { get; private set; }

		internal Participant (string participantId, string displayName)
		{
			ParticipantId = participantId;
			DisplayName = displayName;
		}
	}

	public class Invitation
	{
		public string InvitationId { get; private set; }
		public Participant Inviter { get; private set; }
		internal readonly string inviterPlayerId;

		internal Invitation (string invitationId, Participant inviter, string inviterPlayerId)
		{
			InvitationId = invitationId;
			Inviter = inviter;
			this.inviterPlayerId = inviterPlayerId;
		}
	}

	public interface RealTimeMultiplayerListener
	{
		void OnRoomConnected (bool success);
		void OnParticipantLeft (Participant participant);
		void OnRealTimeMessageReceived (bool isReliable, string senderId, byte[] data);
	}

	public class RealTimeMultiplayerClient
	{
		private const string Creator = "p_1", Joiner = "p_2";

		private readonly PlayGamesPlatform device;
		private readonly List<Invitation> inbox = new List<Invitation> ();
		private readonly List<Action> due = new List<Action> ();
		private RealTimeMultiplayerListener listener;
		private string roomId, peerPlayerId, quickTicket;
		private Participant self, peer;
		private long lastTicks;

		internal RealTimeMultiplayerClient (PlayGamesPlatform device)
		{
			this.device = device;
		}

		/// <summary>
		/// The opponent counts and the variant are ignored here, while the plugin uses them to size
		/// the room and to match only players of the same variant.
		/// </summary>
		public void CreateQuickGame (uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
		{
			if (Begin (listener) && !JoinQuickRoom ())
				OpenQuickRoom ();
		}

		public void CreateWithInvitationScreen (uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener listener)
		{
			if (!Begin (listener))
				return;
			FileInfo invitee = new DirectoryInfo (device.Folder ("online")).GetFiles ()
				.Where (f => f.Name != device.playerId)
				.OrderByDescending (f => f.LastWriteTimeUtc)
				.FirstOrDefault ();
			if (invitee == null) {
				Fail ();
				return;
			}
			OpenRoom ();
			peerPlayerId = invitee.Name;
			Post (peerPlayerId, "invite", null);
		}

		/// <summary>
		/// The plugin opens an inbox screen for the player to choose from. Here the oldest
		/// invitation still held is accepted at once, and with none the connection reports failure
		/// on the next poll.
		/// </summary>
		public void AcceptFromInbox (RealTimeMultiplayerListener listener)
		{
			if (!Begin (listener))
				return;
			if (inbox.Count == 0)
				Fail ();
			else
				Join (inbox [0]);
		}

		public void AcceptInvitation (string invitationId, RealTimeMultiplayerListener listener)
		{
			if (!Begin (listener))
				return;
			Invitation invitation = inbox.FirstOrDefault (i => i.InvitationId == invitationId);
			if (invitation == null)
				Fail ();
			else
				Join (invitation);
		}

		/// <summary>
		/// The reliable flag is ignored here: every message goes by file and reaches the receiver
		/// with isReliable true, while the plugin sends unreliable messages without guaranteed
		/// delivery.
		/// </summary>
		public void SendMessageToAll (bool reliable, byte[] data)
		{
			if (peer != null)
				Post (peerPlayerId, "data", data);
		}

		public void LeaveRoom ()
		{
			if (quickTicket != null)
				TakeQuickTicket ();
			if (peerPlayerId != null)
				Post (peerPlayerId, peer != null ? "leave" : "withdraw", null);
			roomId = null;
			peerPlayerId = null;
			self = null;
			peer = null;
			listener = null;
			due.Clear ();
		}

		public List<Participant> GetConnectedParticipants ()
		{
			List<Participant> participants = new List<Participant> ();
			if (peer != null) {
				participants.Add (self);
				participants.Add (peer);
			}
			return participants.OrderBy (p => p.ParticipantId, StringComparer.Ordinal).ToList ();
		}

		public Participant GetSelf ()
		{
			return self;
		}

		internal void Poll ()
		{
			List<Action> now = new List<Action> (due);
			due.Clear ();
			foreach (Action callback in now)
				callback ();
			if (!device.IsAuthenticated ())
				return;
			if (quickTicket != null && QuickTickets ().Any (t => string.CompareOrdinal (Path.GetFileName (t), Path.GetFileName (quickTicket)) < 0)) {
				// Two quick-match rooms opened at once: the later one gives way and joins the earlier.
				if (TakeQuickTicket () && !JoinQuickRoom ())
					OpenQuickRoom ();
			}
			foreach (string file in Directory.GetFiles (device.Folder (Path.Combine ("mail", device.playerId)), "*.msg").OrderBy (f => f, StringComparer.Ordinal)) {
				string[] message = File.ReadAllText (file).Split ('\n');
				File.Delete (file);
				Receive (message [0], message [1], message [2], message [3], message [4]);
			}
		}

		private bool Begin (RealTimeMultiplayerListener listener)
		{
			device.EnsurePoller ();
			LeaveRoom ();
			this.listener = listener;
			if (!device.IsAuthenticated ())
				Fail ();
			return device.IsAuthenticated ();
		}

		private void Fail ()
		{
			RealTimeMultiplayerListener l = listener;
			due.Add (() => l.OnRoomConnected (false));
		}

		private void OpenRoom ()
		{
			lastTicks = Math.Max (DateTime.UtcNow.Ticks, lastTicks + 1);
			roomId = lastTicks.ToString ("D20") + "-" + device.playerId;
			self = new Participant (Creator, device.playerName);
		}

		private void Join (Invitation invitation)
		{
			inbox.Remove (invitation);
			roomId = invitation.InvitationId;
			self = new Participant (Joiner, device.playerName);
			peer = invitation.Inviter;
			peerPlayerId = invitation.inviterPlayerId;
			Post (peerPlayerId, "join", null);
			RealTimeMultiplayerListener l = listener;
			due.Add (() => l.OnRoomConnected (true));
		}

		private IEnumerable<string> QuickTickets ()
		{
			return Directory.GetFiles (device.Folder ("quick"), "*.ticket").OrderBy (f => f, StringComparer.Ordinal);
		}

		private bool JoinQuickRoom ()
		{
			foreach (string ticket in QuickTickets ()) {
				string[] owner = Take (ticket);
				if (owner != null && owner [0] != device.playerId) {
					Join (new Invitation (Path.GetFileNameWithoutExtension (ticket), new Participant (Creator, owner [1]), owner [0]));
					return true;
				}
			}
			return false;
		}

		private void OpenQuickRoom ()
		{
			OpenRoom ();
			quickTicket = Path.Combine (device.Folder ("quick"), roomId + ".ticket");
			WriteAtomically (quickTicket, device.playerId + "\n" + device.playerName);
		}

		// True when the own ticket was still there, so nobody had joined the room.
		private bool TakeQuickTicket ()
		{
			string ticket = quickTicket;
			quickTicket = null;
			return Take (ticket) != null;
		}

		private string[] Take (string path)
		{
			string taken = path + "." + device.playerId + ".taken";
			try {
				File.Move (path, taken);
			} catch (IOException) {
				return null;
			}
			string[] lines = File.ReadAllText (taken).Split ('\n');
			File.Delete (taken);
			return lines;
		}

		private void Post (string toPlayerId, string kind, byte[] data)
		{
			Post (toPlayerId, roomId, kind, data);
		}

		private void Post (string toPlayerId, string room, string kind, byte[] data)
		{
			lastTicks = Math.Max (DateTime.UtcNow.Ticks, lastTicks + 1);
			string file = Path.Combine (device.Folder (Path.Combine ("mail", toPlayerId)), lastTicks.ToString ("D20") + "-" + device.playerId + ".msg");
			string payload = data == null ? string.Empty : Convert.ToBase64String (data);
			WriteAtomically (file, string.Join ("\n", kind, room, device.playerId, device.playerName, payload));
		}

		private static void WriteAtomically (string path, string text)
		{
			File.WriteAllText (path + ".tmp", text);
			File.Move (path + ".tmp", path);
		}

		private void Receive (string kind, string room, string fromPlayerId, string fromName, string payload)
		{
			if (kind == "invite") {
				Invitation invitation = new Invitation (room, new Participant (Creator, fromName), fromPlayerId);
				inbox.Add (invitation);
				device.InvitationReceived (invitation);
			} else if (kind == "withdraw") {
				inbox.RemoveAll (i => i.InvitationId == room);
			} else if (kind == "join") {
				if (room != roomId || peer != null || self.ParticipantId != Creator) {
					Post (fromPlayerId, room, "leave", null);
					return;
				}
				quickTicket = null;
				peer = new Participant (Joiner, fromName);
				peerPlayerId = fromPlayerId;
				listener.OnRoomConnected (true);
			} else if (room == roomId && peer != null && fromPlayerId == peerPlayerId) {
				if (kind == "data") {
					listener.OnRealTimeMessageReceived (true, peer.ParticipantId, Convert.FromBase64String (payload));
				} else if (kind == "leave") {
					Participant left = peer;
					peer = null;
					listener.OnParticipantLeft (left);
				}
			}
		}
	}
}
