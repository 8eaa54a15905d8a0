// Starts the game: builds the scene and reads one command a line from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = args.Length > 1 && args[0] == "--prefs" ? args[1] : "playerprefs.json";
		var host = new Host(prefs);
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
