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
		
		// Only while not facing the player, so the sound that the code below turns on is not
		// switched off and on again every frame.
		if(targetPoint && !HeliInstantiate.isRotateTowardsPlayer){
			this.transform.Find("Gun/HeliGunSound").gameObject.SetActive(false);		
		}
		
		backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);
		topfan.transform.Rotate(0, 0, wingsSpeed * Time.deltaTime);
		
		if(HeliInstantiate.isRotateTowardsPlayer){
			// A new blink starts only once the last has hidden the flash, so runs never overlap.
			if(!this.transform.Find("Gun/muzzleFlash").gameObject.activeSelf)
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
