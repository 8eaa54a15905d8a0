// Stand-in for the Unity Ads service (UnityEngine.Advertisements): ads are supported, ready once
// initialized with a game id, and a shown ad finishes at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static void Initialize(string gameId, bool testMode) { isInitialized = !string.IsNullOrEmpty(gameId); }
		public static bool IsReady() { return isInitialized; }
		public static void Show(string zoneId, ShowOptions options)
		{
			if (options.resultCallback != null) options.resultCallback(isInitialized ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
