/*
 * Spins two fan objects and, while helicopters face the player and static isWait is true, shows
 * the muzzle flash and launches prefebgunBullet through Fire. isFire is static, so one Fire run
 * stops every bp instance from starting another.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class bp : MonoBehaviour {
	
	public GameObject backFan;
	public GameObject topfan;
	public float wingsSpeed;
	[NonSerialized]
	public static bool isFire = true;

	public GameObject heliMuzzelFlash;
	public GameObject prefebgunBullet;
	public GameObject gunBullet;

	[NonSerialized]
	public static bool isWait;
	public int waitTime;

	public GameObject targetPoint;

	public bp()
	{
		wingsSpeed = 1000;
	}

	// Update is called once per frame
	public virtual void  Update (){
		
		backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);
		topfan.transform.Rotate(0, 0, wingsSpeed * Time.deltaTime);
	
		if(HeliInstantiate.isRotateTowardsPlayer && isWait){
			this.transform.Find("Gun/muzzleFlash").gameObject.SetActive(true);		
			if(PlayerPrefs.GetString("SoundOn") == "False"){
				this.transform.Find("Gun/muzzleFlash/HeliGunSound").gameObject.SetActive(false);
			}
			if(isFire){				
				StartCoroutine_Auto(Fire());
			}	
		}
		if(!HeliInstantiate.isRotateTowardsPlayer){	
			this.transform.Find("Gun/muzzleFlash").gameObject.SetActive(false);		
		}
	}
	
	public virtual IEnumerator Fire(){
		
		// Cleared first so later frames do not start overlapping runs on the one bullet object.
		isFire = false;
		prefebgunBullet.SetActive(true);
		Quaternion targetRotation = Quaternion.LookRotation(targetPoint.transform.position - prefebgunBullet.gameObject.transform.position, Vector3.up);	
        // The bullet turns only part way: at 60 fps the step is about 0.033 of the angle to the
        // target.
        prefebgunBullet.transform.rotation = Quaternion.Slerp(prefebgunBullet.transform.rotation, targetRotation, Time.deltaTime * 2);
		// The force follows this object's forward axis, not the bullet's rotation.
		prefebgunBullet.rigidbody.AddForce(transform.TransformDirection(Vector3.forward * 50000));				
		yield return new WaitForSeconds (2);		
		prefebgunBullet.SetActive(false);	
		// The bullet is parked 5 units above the flash for the next shot.
		prefebgunBullet.transform.position = heliMuzzelFlash.transform.position + new Vector3(0,5,0);		
	}
}
