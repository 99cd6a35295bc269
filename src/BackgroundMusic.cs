using UnityEngine;

public class BackgroundMusic : MonoBehaviour {

	public GameObject musicOff;
	
	// Update is called once per frame
	void Update () {
		string str = PlayerPrefs.GetString("Music On");
		// Any other value, including an unset key, shows the music-off object.
		if(str == "True")
		{
			musicOff.SetActive(false);
		}else
		{
			musicOff.SetActive(true);
		}
	}
}
