// Stand-in for Unity Ads (UnityEngine.Advertisements): once initialised, every placement is ready
// and a shown ad plays through to the end at once, reporting Finished. Nothing is drawn.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		public static bool isShowing { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized && !isShowing;
		}

		public static void Show(string placementId, ShowOptions showOptions)
		{
			ShowResult result = ShowResult.Failed;
			if (IsReady(placementId))
			{
				isShowing = true;
				Debug.Log("Video ad shown (" + (placementId ?? "default placement") + ")");
				isShowing = false;
				result = ShowResult.Finished;
			}
			if (showOptions != null && showOptions.resultCallback != null)
			{
				showOptions.resultCallback(result);
			}
		}
	}
}
