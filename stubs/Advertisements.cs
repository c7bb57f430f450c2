// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network and nothing shown.
// Whether an ad is ready, and how the player left it, are the two fields below.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult showResult = ShowResult.Finished;

		public static bool IsReady (string placementId) {
			return ready;
		}

		// Reports at once, as if the ad had been shown and left with showResult.
		public static void Show (string placementId, ShowOptions showOptions) {
			showOptions.resultCallback (showResult);
		}
	}
}
