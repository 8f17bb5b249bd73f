// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), an ad service that can't be had
// here: a video shown plays to its end at once and says so on the console.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>
		/// Set by Initialize; a test may clear it to have no video ready.
		/// </summary>
		public static bool isInitialized { get; set; }

		public static void Initialize (string gameId)
		{
			isInitialized = true;
		}

		public static bool IsReady (string placementId)
		{
			return isInitialized;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("Unity Ads: video '" + placementId + "' played to its end");
			options.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
