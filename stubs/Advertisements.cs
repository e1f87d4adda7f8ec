// Stand-in for Unity Ads, an ad service that is not rebuilt: only what UnityAdsExample calls.
// Initialize marks it initialised and logs the game ID it was given; it shows no ads.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported => true;
		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId, bool testMode) {
			isInitialized = true;
			Debug.Log ("Advertisement.Initialize: game ID " + gameId + (testMode ? ", test mode" : ""));
		}
	}
}
