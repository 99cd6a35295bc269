/*
 * Replays one clip every eight seconds while the "Music On" preference is the string "True".
 */
using UnityEngine;

[System.Serializable] 
public class backgroudmusiconterrain : MonoBehaviour {
	
	
	private bool playterrainmusic = true;
	
	public AudioClip backgroudnsound;
	
	
	public void Start () {

		
	}
	
	public void turnOnterrainMusic(){
		playterrainmusic = true;
	}
	
	public void Update () {
		
		if(PlayerPrefs.GetString("Music On") == "True" && playterrainmusic){
		 
			Debug.Log("Play battle music");
		    audio.PlayOneShot(backgroudnsound);
		 
		 	// Cleared so later frames skip playback until the delayed call sets it again.
		 	playterrainmusic = false;
		 	
		 	Invoke("turnOnterrainMusic", 8f);
	 
		}
	}
	
	
}
