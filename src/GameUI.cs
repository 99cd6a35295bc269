using UnityEngine;

/// <summary>
/// Shows WaveManager's messages in the middle of the screen, each for the seconds it is given.
/// </summary>
[System.Serializable]
public class GameUI : MonoBehaviour {

	string message = "";
	float hideTime;

	public void ShowMessage (string text, int seconds) {
		message = text;
		hideTime = Time.time + seconds;
	}

	void OnGUI () {
		if (Time.time < hideTime)
			GUI.Label(new Rect(Screen.width * 0.4f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.1f), message);
	}
}
