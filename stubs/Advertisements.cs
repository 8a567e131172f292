// Stand-in for the Unity Ads plug-in, an ad service that can't be had here. The example or a test
// puts a placement in ready when an ad is loaded for it, as the service would.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static readonly HashSet<string> ready = new HashSet<string> ();
		public static bool IsReady (string placementId) => ready.Contains (placementId);

		/// <summary>Uses the loaded ad up; the ad always plays to its end.</summary>
		public static void Show (string placementId, ShowOptions options)
		{
			ready.Remove (placementId);
			Debug.Log ("Advertisement: showing " + placementId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
