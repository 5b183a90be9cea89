/*
 * Stand-in for the analytics SDK's Flurry singleton (namespace Analytics, on src/Analytics's
 * MonoSingleton and enums) with the members MyFlurryScript calls. It sends nothing anywhere: each
 * event, timed event begin and end, and user id it receives is added to Recorded and printed as
 * one "[analytics] ..." line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Analytics
{
	public sealed class Flurry : MonoSingleton<Flurry>
	{
		public class Record
		{
			public string Kind;		// "event", "begin", "end" or "user"
			public string Name;		// event name, or the user id for "user"
			public Dictionary<string, string> Parameters;
		}

		// Stand-in only: everything received so far, oldest first.
		public static readonly List<Record> Recorded = new List<Record> ();

		public EventRecordStatus LogEvent (string eventName, Dictionary<string, string> parameters)
		{
			Add ("event", eventName, parameters);
			return EventRecordStatus.Recorded;
		}

		public EventRecordStatus BeginTimedEvent (string eventName, Dictionary<string, string> parameters)
		{
			Add ("begin", eventName, parameters);
			return EventRecordStatus.Recorded;
		}

		public void EndTimedEvent (string eventName, Dictionary<string, string> parameters)
		{
			Add ("end", eventName, parameters);
		}

		public void SetUserId (string userId)
		{
			Recorded.Add (new Record { Kind = "user", Name = userId, Parameters = new Dictionary<string, string> () });
			Console.WriteLine ("[analytics] user " + userId);
		}

		private static void Add (string kind, string eventName, Dictionary<string, string> parameters)
		{
			Recorded.Add (new Record { Kind = kind, Name = eventName, Parameters = new Dictionary<string, string> (parameters) });
			Console.WriteLine ("[analytics] " + kind + " " + eventName + " {" +
				string.Join (", ", parameters.Select (p => p.Key + "=" + p.Value)) + "}");
		}
	}
}
