using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class HeliMainWingSpinMenu2 : MonoBehaviour {
	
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

	public HeliMainWingSpinMenu2()
	{
		wingsSpeed = 1000;
	}

	// Update is called once per frame
	public virtual void  Update (){
		
		// This runs before the rotation check, so the code below can still turn the sound back on
		// in the same frame.
		if(targetPoint){
			this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);		
		}
		
		backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);
		topfan.transform.Rotate(0, 0, wingsSpeed * Time.deltaTime);
		
		if(HeliInstantiate.isRotateTowardsPlayer){
			// A new blink starts on every frame this holds, so overlapping runs keep the flash
			// shown.
			StartCoroutine_Auto(blink());		
			// This helicopter reads "MusicOn", not "SoundOn", to gate its gun sound.
			if(PlayerPrefs.GetString("MusicOn") == "False"){
				this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);
			}
			else{
				this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(true);					
			}
		}

		if(!HeliInstantiate.isRotateTowardsPlayer){
			this.transform.Find("Gun/muzzleFlash").gameObject.SetActive(false);			
			this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);			
		}
	}

	
	public virtual IEnumerator blink (){
	
		this.transform.Find("Gun/muzzleFlash").gameObject.SetActive(true);		
		yield return new WaitForSeconds (1);
		this.transform.Find("Gun/muzzleFlash").gameObject.SetActive(false);		
	}
}
