// Stand-in for the ad networks' plug-in (AdMob, Heyzap, Unity Ads), an ad service that is not
// rebuilt: it keeps which ads show so the host can print it; nothing is fetched.
public class AdsManager
{
	internal static AdsManager shared;
	public bool banner, admob_interstitial, heyzap_interstitial, unity_ads;

	public static AdsManager SharedObject()
	{
		if (shared == null)
			shared = new AdsManager();
		return shared;
	}

	public void ShowBanner() { banner = true; }
	public void HideBanner() { banner = false; }
	public void ShowAdmobInterstitial() { admob_interstitial = true; }
	public void HideAdmobInterstitial() { admob_interstitial = false; }
	public void ShowHeyzapInterstitial() { heyzap_interstitial = true; }
	public void HideHeyzapInterstitial() { heyzap_interstitial = false; }
	public void ShowUnityADS() { unity_ads = true; }
}
