using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class HeliMainWingRL : MonoBehaviour {
	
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
	public PlayerRotation SPlayerRotation;
	
	public HeliMainWingRL()
	{
		wingsSpeed = 1000;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	
		if(SPlayerRotation.isPause){
			this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);
		}
		
		// Rotation is scaled by frame time, so wingsSpeed is degrees per second; at 60 fps, 1000
		// gives about 16.7 degrees per frame.
		backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);
		topfan.transform.Rotate(0, 0, wingsSpeed * Time.deltaTime);
		
		if(HeliInstantiate.isRotateTowardsPlayer){		
			// A new blink starts only once the last has hidden Rocket, so runs never overlap.
			if(!this.transform.Find("Gun/Rocket").gameObject.activeSelf)
				StartCoroutine_Auto(blink());	
			// Only the exact string "False" silences the gun; a missing key reads as empty and
			// leaves the sound on. While paused it stays off, and comes back on resume.
			if(PlayerPrefs.GetString("SoundOn") == "False" || SPlayerRotation.isPause){
				this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);
			}
			else{
				this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(true);					
			}
		}
		if(!HeliInstantiate.isRotateTowardsPlayer){
			this.transform.Find("Gun/Rocket").gameObject.SetActive(false);	
			this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);			
		}
	}
	
	public virtual IEnumerator blink (){
	
		this.transform.Find("Gun/Rocket").gameObject.SetActive(true);
		yield return new WaitForSeconds (1);		
		this.transform.Find("Gun/Rocket").gameObject.SetActive(false);		
	}
}
