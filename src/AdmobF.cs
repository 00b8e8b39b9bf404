/*
 * Thin static wrappers over the Prime31 AdMobAndroid plugin. Banners can be created, shown,
 * refreshed and destroyed. For full-screen ads, Admob_FullRequest loads the next interstitial and
 * Admob_DisplayFull shows it, and both first check isInterstitialReady.
 */
using UnityEngine;
using Prime31;

public class AdmobF : MonoBehaviour
{
	public static AdMobAndroid AdmobAccess;

	//Admob setting
	public static void Admob_init(string lAdmobKey){
	}
	public static void Admob_createBanner(int lPos){
		if(object.Equals(PubF.gDevice, 2))
			AdMobAndroid.createBanner(PubF.gAdmobID,AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		else
			AdMobAndroid.createBanner(PubF.gAdmobID,AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
	}
	
	public static void Admob_showBanner(){
		AdMobAndroid.hideBanner(false);
	}
	
	public static void Admob_destroyBanner(){
		AdMobAndroid.destroyBanner();
	}
	
	public static void Admob_refreshAd(){
		AdMobAndroid.refreshAd();
	}

	public static void Admob_FullRequest(string lAdmobID){
		// Skips the request while an interstitial is already loaded, so the ready ad is kept for
		// display instead of being replaced.
		if(AdMobAndroid.isInterstitialReady())
			return;
		AdMobAndroid.requestInterstitial( lAdmobID );
	}
	
	public static void Admob_DisplayFull(){		
		if(AdMobAndroid.isInterstitialReady()) 
			AdMobAndroid.displayInterstitial();
	}
}
