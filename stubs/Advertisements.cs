// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network and no video. Initialize makes an
// ad ready, unless a test sets it offline; Show reports the ad as watched to its end, as a test-mode ad does. Only a test sets another result.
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
		/// <summary>No network: initialised, yet no ad gets ready; tests alone set it.</summary>
		public static bool offline;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool isReady(string placementId) => initialized && !offline;
		public static void Show(string placementId, ShowOptions options) => options?.resultCallback?.Invoke(result);

		internal static void Reset()
		{
			initialized = offline = false;
			result = ShowResult.Finished;
		}
	}
}
