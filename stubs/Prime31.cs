// Stand-in for the Prime31 ad (AdMob) and analytics (Flurry) plug-ins: only the members this game
// calls. No banner is shown and no analytics are sent; an interstitial is ready once requested,
// and showing it holds the calling thread for the ad's length, as a full-screen ad holds the game.
using System.Threading;

namespace Prime31 {

	public enum AdMobAndroidAd {
		smartBanner = 0,
	}

	public enum AdMobAdPlacement {
		BottomCenter = 0,
	}

	public class AdMobAndroid {
		// Interstitials shown, and how long each holds the game, in seconds.
		public static int interstitialsShown;
		public static float interstitialLength = 10.5f;
		private static bool gInterstitialReady;

		public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) {
		}

		public static void hideBanner(bool shouldHide) {
		}

		public static void destroyBanner() {
		}

		public static void refreshAd() {
		}

		public static void requestInterstitial(string adUnitId) {
			gInterstitialReady = true;
		}

		public static bool isInterstitialReady() {
			return gInterstitialReady;
		}

		public static void displayInterstitial() {
			if (!gInterstitialReady)
				return;
			gInterstitialReady = false;
			interstitialsShown++;
			Thread.Sleep((int)(interstitialLength * 1000));
		}
	}

	public class FlurryAnalytics {
		public static void startSession(string apiKey, bool enableCrashReporting) {
		}
	}

	public class EtceteraAndroid {
	}
}
