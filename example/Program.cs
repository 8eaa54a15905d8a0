// Starts the game: builds the scene and reads one command a line from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "playerprefs.json", checkUrl = null;
		for (int i = 0; i + 1 < args.Length; i += 2)
			if (args[i] == "--prefs") prefs = args[i + 1];
			else if (args[i] == "--check-url") checkUrl = args[i + 1];
		var host = new Host(prefs, checkUrl);
		Console.WriteLine("game started; type a command (help lists them)");
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
		{
			try { host.Execute(line); }
			catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
		}
		return 0;
	}
}
