/*
 * Runs Program.Main with its own prefs file and a scripted console: it plays a minute, shows the
 * depth label, asks for an object that is not there and quits, so the last run 60 is never read.
 * The output must start with the start line, show the depth label at 1 km and hold exactly one
 * error, while the depth itself ends between 5 and 15 km.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheHostStartsPlaysAMinuteAndShows()
	{
		FileManager.getInstance().save();
		var console = Console.Out;
		var seen = new StringWriter();
		Console.SetIn(new StringReader("run 60\nshow label_depth(Clone)\nshow UI/tutorial1\nquit\nrun 60\n"));
		Console.SetOut(seen);
		try { Assert.Equal(0, Program.Main(new[] { "--prefs", prefs })); }
		finally { Console.SetOut(console); }

		string lines = seen.ToString();
		Assert.StartsWith("game started", lines);
		Assert.Contains("label_depth(Clone):   1km", lines);
		Assert.Contains("error: no object UI/tutorial1", lines);
		// Splitting on "error:" into two parts means the text appears exactly once.
		Assert.Equal(2, lines.Split("error:").Length);
		Assert.InRange(Earth.getInstance().getdepth(), 5, 15);
	}
}
