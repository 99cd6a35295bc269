using UnityEngine;

public class HeyZap : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		// Requests an interstitial once, right after the SDK starts.
		HZInterstitialAd.show (string.Empty);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
