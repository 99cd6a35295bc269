// Stand-ins for the three ad SDKs that the scripts call: Heyzap (HeyzapAds, HZInterstitialAd),
// Leadbolt (AdController) and the Java ad plugin com.example.googleplayplugin.playads, reached
// through AndroidJavaObject. No ad service is here: showing an ad is reported, nothing pays or
// rewards.
using UnityEngine;

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;

	public static void start (string publisherId, int options) {
		started = true;
		Engine.Report("ad: Heyzap started for " + publisherId);
	}
}

public static class HZInterstitialAd {
	public static void show (string tag) {
		Engine.Report(HeyzapAds.started ? "ad: Heyzap interstitial shown" : "ad: Heyzap not started, no interstitial");
	}
}

public static class AdController {
	public const string TYPE_DISPLAY = "display";
	static string section, type;
	static bool cached;

	public static void initAdWithSectionId (string sectionId, string adType) { section = sectionId; type = adType; }
	public static void loadAdToCache () { cached = section != null; }
	public static void loadAd () {
		Engine.Report(cached ? "ad: Leadbolt " + type + " ad loaded for section " + section : "ad: Leadbolt has no section");
	}
}

namespace com.example.googleplayplugin {

	// The Java plugin's class: an interstitial counts as loaded once it is requested.
	public class playads {
		string unitId;

		public void playintads (string interstitialUnitId) { unitId = interstitialUnitId; }
		public bool isInterstitialLoaded () { return unitId != null; }
		public void displayInterstitial () { Engine.Report("ad: interstitial shown for " + unitId); }
	}
}
