// The host: does the Unity player's part for the bingo scripts. It builds the scenes (Scenes.cs), starts the
// first one and turns commands read from standard input into a player's taps and keys.
using System;
using UnityEngine;

namespace BingoHost
{
	public static class Program
	{
		public static int Main()
		{
			var host = new GameHost(Console.Out);
			host.Start();
			bool echo = Console.IsInputRedirected;
			string line;
			while (!host.Ended && (line = Console.ReadLine()) != null)
			{
				if (echo) Console.WriteLine("> " + line);
				host.Execute(line);
			}
			UnityPlayer.SendQuit();
			return 0;
		}
	}
}
