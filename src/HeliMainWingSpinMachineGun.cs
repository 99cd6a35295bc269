/*
 * Spins the two fan objects each frame, keeps the muzzle flash lit while helicopters face the
 * player, and plays helimusic when "Sound Status" is exactly "True". playHeliMusic throttles the
 * music: it is cleared on each play and set back by turnOnHeliMusic eight seconds later.
 */
using UnityEngine;
using System;

[Serializable]
public class HeliMainWingSpinMachineGun : MonoBehaviour {
	
	public GameObject backFan;
	public GameObject topfan;
	public float wingsSpeed;
	[NonSerialized]
	public static bool isFire = true;

	public GameObject heliMuzzelFlash;
	private GameObject prefebgunBullet;
	public GameObject gunBullet;

	[NonSerialized]
	public static bool isWait;

	public GameObject targetPoint;

	//for the means of health;
	[NonSerialized]
	public static int helihealth1 = 5;
	[NonSerialized]
	public static int helihealth2 = 5;
	[NonSerialized]
	public static int helihealth3 = 5;
	[NonSerialized]
	public static int helihealth4 = 5;
	[NonSerialized]
	public static int helihealth5 = 5;
	[NonSerialized]
	public static int helihealth6 = 5;
	[NonSerialized]
	public static int helihealth7 = 5;
	[NonSerialized]
	public static int helihealth8 = 5;
	[NonSerialized]
	public static int helihealth9 = 5;
	[NonSerialized]
	public static int helihealth10 = 5;
	[NonSerialized]
	public static int helihealth11 = 5;
	[NonSerialized]
	public static int helihealth12 = 5;

	private bool playHeliMusic;
	public AudioClip helimusic;

	public HeliMainWingSpinMachineGun()
	{
		wingsSpeed = 1000;
		playHeliMusic = true;
	}

	public virtual void  turnOnHeliMusic (){
		
		playHeliMusic = true;
	}

	// Update is called once per frame
	public virtual void  Update (){
		
		backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);
		topfan.transform.Rotate(0, 0, wingsSpeed * Time.deltaTime);
		
		// Both branches use the same music test, so the clip plays whether or not the helicopters
		// face the player; only the flash depends on facing.
		if(HeliInstantiate.isRotateTowardsPlayer){
		blink();
			if(PlayerPrefs.GetString("Sound Status") == "True" && playHeliMusic){
				Debug.Log("Play battle music");
				this.audio.PlayOneShot(helimusic);
				playHeliMusic = false;
				// Invoke finds the method by name, so renaming turnOnHeliMusic silently stops
				// replays; for example, a play at 0 s allows the next one at 8 s.
				Invoke ("turnOnHeliMusic", 8.0f);
				
			}
		}
		else if(!HeliInstantiate.isRotateTowardsPlayer && PlayerPrefs.GetString("Sound Status") == "True" && playHeliMusic){
			Debug.Log("Play battle music");
			this.audio.PlayOneShot(helimusic);
			playHeliMusic = false;
			Invoke ("turnOnHeliMusic", 8.0f);
		}
	}

	// Called each frame that the helicopters face the player: the flash shows, and goes out a
	// moment after the last call.
	public virtual void  blink (){
		heliMuzzelFlash.SetActive(true);
		// Without the cancel, the timer from the first call would hide the flash 0.1 s later while
		// calls still arrive, making it flicker.
		CancelInvoke("hideMuzzelFlash");
		Invoke("hideMuzzelFlash", 0.1f);
	}

	public virtual void  hideMuzzelFlash (){
		heliMuzzelFlash.SetActive(false);
	}

}
