using UnityEngine;

[System.Serializable]
public class LeadboltAd : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	}
	
	public void onModuleFailedEvent ()
	{
		// A failed module immediately requests a new ad, so repeated failures keep retrying.
		LeadboltAd.loadDisplayAd();
	}

	// CALL THIS METHOD TO LOAD AD
	public static void loadDisplayAd()
	{
		// The section id must be replaced with a real value before ads can load.
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache();
		AdController.loadAd();
	}
}
