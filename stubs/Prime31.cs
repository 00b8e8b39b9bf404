// Stand-in for the Prime31 ad (AdMob) and analytics (Flurry) plug-ins: only the members this game
// calls. Banner calls only record their state; an interstitial is ready once requested, and
// showing it holds the calling thread for the ad's length, as a full-screen ad holds the game.
using System.Threading;

namespace Prime31 {

	public enum AdMobAndroidAd {
		smartBanner = 0,
	}

	public enum AdMobAdPlacement {
		BottomCenter = 0,
	}

	public class AdMobAndroid {
		// Banner state: the ad unit of the banner made (null when none), and whether it is hidden.
		public static string bannerAdUnitId;
		public static bool bannerHidden;
		public static int bannerRefreshes;

		// Interstitials shown, and how long each holds the game, in seconds.
		public static int interstitialsShown;
		public static float interstitialLength = 10.5f;
		private static bool gInterstitialReady;

		public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement) {
			bannerAdUnitId = adUnitId;
			bannerHidden = false;
		}

		public static void hideBanner(bool shouldHide) {
			bannerHidden = shouldHide;
		}

		public static void destroyBanner() {
			bannerAdUnitId = null;
		}

		public static void refreshAd() {
			bannerRefreshes++;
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
		// Whether a session has started, and with which API key.
		public static bool sessionStarted;
		public static string sessionApiKey;

		public static void startSession(string apiKey, bool enableCrashReporting) {
			sessionStarted = true;
			sessionApiKey = apiKey;
		}
	}

	public class EtceteraAndroid {
	}
}
