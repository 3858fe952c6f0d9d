/*
 * Clears any banner and interstitials when woken, then shows the banner; an AdMob interstitial
 * follows two seconds later unless global_haldler.start_play is set.
 */
using UnityEngine;

public class adsController : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        AdsManager.SharedObject().HideBanner();
        AdsManager.SharedObject().HideAdmobInterstitial();
        AdsManager.SharedObject().HideHeyzapInterstitial();

        show_banner();
        if (!global_haldler.start_play)
            Invoke("show_admob",2);

	}

    void show_banner() {
        AdsManager.SharedObject().ShowBanner();
    }

    void show_admob() {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
