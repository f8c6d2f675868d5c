using System;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Starts the game where Unity would (or in the scene named as the first argument) and reads
	/// the user's commands from standard input, one per line; "help" lists them.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Console.OutputEncoding = System.Text.Encoding.UTF8;
			PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "PlayerPrefs.txt";
			var session = new Session(Console.WriteLine);
			session.Start(args.Length > 0 ? args[0] : null);
			string line;
			while ((line = Console.ReadLine()) != null)
				if (!session.Execute(line)) break;
			return 0;
		}
	}
}
