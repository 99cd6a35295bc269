using UnityEngine;

public class CannonBullet : MonoBehaviour {

	public int bulletspeed;
	public Transform bullet;
	// Update is called once per frame
	void Update ()
	{
		// Force is added along local Z every frame, so speed keeps growing.
		rigidbody.AddForce(transform.TransformDirection (new Vector3(0,0,bulletspeed)));
	}
}
