using UnityEngine;

[System.Serializable]
public class RotatetowardsTarget : MonoBehaviour {

	private GameObject target;
	// Use this for initialization
	public void Start () {

	}
	
	// Update is called once per frame
	public void Update () {
	}

	/// <summary>
	/// Turns objectPos a bounded amount toward target each call; it must be called every frame to
	/// finish turning.
	/// </summary>
	public static void  rotateTowardPoint (GameObject target, GameObject objectPos)
	{
		// Determine the target's direction

		Vector3 targetDir = target.transform.position - (objectPos.transform.position);
		 
		// At 2 radians per second and 60 fps, each call turns about 0.033 radians, so a half turn
		// takes about 1.6 seconds.
		float step = 2 * Time.deltaTime; // The step size is equal to speed times frame time. 
		// Rotate the forward vector towards the target direction by one step 
		Vector3 newDir = Vector3.RotateTowards (objectPos.transform.forward, targetDir, step, 0.0f);
			// Calculate a rotation a step closer to the target and applies rotation to this object 
		objectPos.transform.rotation = Quaternion.LookRotation(newDir);
	}
}
