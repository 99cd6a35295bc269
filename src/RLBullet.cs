/*
 * Handles what a fired bullet hits, reacting according to the other object's tag. Each matching
 * branch hides the bullet, and may hide or destroy the hit object. It spawns explosion and
 * possibly fire prefabs that are destroyed after a delay, then plays explosionSound through
 * PlayAudioClip when the "SoundOn" preference is exactly "True". The tag tests are separate if
 * statements, but they compare against distinct strings, so at most one branch runs per collision.
 * Any tag not listed leaves the bullet active.
 */
using UnityEngine;

[System.Serializable]
public class RLBullet : MonoBehaviour {
	
	public Transform bullet;
	public GameObject prefebTankExplosion;
	public GameObject prefabTankFire;
	public GameObject prefabWallExplosion;
	public GameObject prefabWallFire;
	
	//Drums - destroyable models
	public GameObject brokenWall1;
	public GameObject brokenWall2;
	public GameObject brokenWall3;
	public GameObject drums1;
	public GameObject drums2;
	public GameObject drums3;
	
	
	public AudioClip explosionSound;
	// Update is called once per frame
	public void Update () {
	}
	
	public void OnCollisionEnter (Collision collision) 
	{
		if(collision.gameObject.tag == "Container")
		{
			collision.gameObject.SetActive(false);
            bullet.gameObject.SetActive(false);
			GameObject wallExplosion = (GameObject) Instantiate(prefabWallExplosion, transform.position, transform.rotation);
			Destroy(wallExplosion, 3);
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}	
		//Drums 
		if(collision.gameObject.tag == "Drum1")
		{
			// Hides the drums1 field, not collision.gameObject, so whichever object carries this
			// tag, the assigned model is what disappears; the Drum2 and Drum3 branches work the
			// same way.
			drums1.gameObject.SetActive(false);
            bullet.gameObject.SetActive(false);
			GameObject wallExplosion = (GameObject) Instantiate(prefabWallExplosion, transform.position, transform.rotation);
			GameObject wallFire = (GameObject) Instantiate(prefabWallFire, transform.position, transform.rotation);
			Destroy(wallExplosion, 3);  
			// Fire outlives the explosion: 10 seconds against 3.
			Destroy(wallFire, 10);
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}	
		
		
		//Drums 2
		if(collision.gameObject.tag == "Drum2")
		{
            bullet.gameObject.SetActive(false);
			drums2.gameObject.SetActive(false);
			GameObject wallExplosion = (GameObject) Instantiate(prefabWallExplosion, transform.position, transform.rotation);
			GameObject wallFire = (GameObject) Instantiate(prefabWallFire, transform.position, transform.rotation);
			Destroy(wallExplosion, 3);
			Destroy(wallFire, 10);
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}	
		
		
		//Drums SIMPLE
		if(collision.gameObject.tag == "Drum3")
		{
            bullet.gameObject.SetActive(false);
			drums3.gameObject.SetActive(false);
			GameObject wallExplosion = (GameObject) Instantiate(prefabWallExplosion, transform.position, transform.rotation);
			GameObject wallFire = (GameObject) Instantiate(prefabWallFire, transform.position, transform.rotation);
			Destroy(wallExplosion, 3);  
			Destroy(wallFire, 10);
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}
		
		if(collision.gameObject.tag == "TankBody")
		{
            bullet.gameObject.SetActive(false);
			// Tank hits leave the tank itself active and only add effects at the bullet's
			// position.
			GameObject tankExplosion = (GameObject) Instantiate(prefebTankExplosion, transform.position, transform.rotation);
			GameObject tankFire = (GameObject) Instantiate(prefabTankFire, transform.position, transform.rotation);
			Destroy(tankExplosion, 3);  
				Destroy(tankFire, 10);
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}
		if (collision.gameObject.tag == "Building")
		{
           bullet.gameObject.SetActive(false);
			GameObject tankExplosion = (GameObject) Instantiate(prefebTankExplosion, transform.position, transform.rotation);
			// The fire is shifted 0.5 units along negative world x, for example from (10, 0, 5) to
			// (9.5, 0, 5), regardless of the bullet's rotation.
			GameObject tankFire = (GameObject) Instantiate(prefabTankFire, transform.position - new Vector3(0.5f, 0, 0), transform.rotation);
			Destroy(tankExplosion, 3);  
			Destroy(tankFire, 10);
	
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}
		
		if ( collision.gameObject.tag == "StaticEnemyRifle" || collision.gameObject.tag == "StaticEnemyGun" || collision.gameObject.tag == "PatrolEnemy" || collision.gameObject.tag == "SniperLyingEnemy" || collision.gameObject.tag == "SniperEnemy")
		{
            bullet.gameObject.SetActive(false);
			// Enemies are removed with Destroy rather than deactivated, unlike containers and
			// drums.
			Destroy(collision.gameObject);
			GameObject tankExplosion = (GameObject) Instantiate(prefebTankExplosion, transform.position, transform.rotation);
			Destroy(tankExplosion, 3);  
	
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}
		
		if (collision.gameObject.tag == "Concrete" || collision.gameObject.tag == "Plane") 
		{
            bullet.gameObject.SetActive(false);
			GameObject tankExplosion = (GameObject) Instantiate(prefebTankExplosion, transform.position, transform.rotation);
			Destroy(tankExplosion, 3);  
	
			if(PlayerPrefs.GetString("SoundOn") == "True")
				PlayAudioClip(explosionSound, transform.position, 1.0f);
		}
		
		// Untagged objects only stop the bullet, with no effect or sound.
		if(collision.gameObject.tag == "Untagged")
		 	bullet.gameObject.SetActive(false);
			
	}

	
	/// <summary>
	/// Plays the clip twice: once on a temporary object at position, and once through this object's
	/// own AudioSource, which must exist or GetComponent returns null. The returned source belongs
	/// to a temporary object destroyed after clip.length seconds.
	/// </summary>
	public AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject emptyGameObject = new GameObject("One shot audio");
		emptyGameObject.transform.position=position;
		AudioSource audioSourceTemp = (AudioSource) emptyGameObject.AddComponent(typeof(AudioSource));
		audioSourceTemp.clip = clip;
		audioSourceTemp.volume = volume;
		// Unity's distance rolloff keeps full volume within 50 units of the temporary object.
		audioSourceTemp.minDistance = 50;
		audioSourceTemp.Play();

		// The volume scale of 2 is independent of the volume argument passed in.
		GetComponent<AudioSource>().PlayOneShot(clip, 2);
		Destroy(emptyGameObject, clip.length);
	
		return audioSourceTemp;
		
	}
}
