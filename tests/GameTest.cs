using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game as the example host joins it, with saves in a file of its own.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "drill-test-" + Guid.NewGuid() + ".json");
	protected Host host;

	protected GameTest() { Debug.quiet = true; host = new Host(prefs); }

	protected void Run(float seconds) { host.Run(seconds); }
	protected void Do(string command) { host.Execute(command); }
	protected static T Get<T>(string path) { return Host.Resolve(path).GetComponent<T>(); }

	/// <summary>A game that has been saved once: reloading it skips the first-run tutorial.</summary>
	protected void ResumedGame()
	{
		FileManager.getInstance().save();
		Do("load game");
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Time.timeScale = 1f;
		wispTown.isLoadedFromMushroomScene = false;
		AndroidJavaObject.storePays = false;
	}
}
