// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network and no video. Initialize makes an
// ad ready; Show reports the ad as watched to its end, as a test-mode ad does. Only a test sets another result.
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
		static bool initialized;
		/// <summary>The result the next ads report; tests alone change it.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool isReady(string placementId) => initialized;
		public static void Show(string placementId, ShowOptions options) => options?.resultCallback?.Invoke(result);

		internal static void Reset()
		{
			initialized = false;
			result = ShowResult.Finished;
		}
	}
}
