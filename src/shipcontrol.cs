/*
 * Keeps the second object off while the first exists; once the first is destroyed, it enables the
 * second and, each frame, destroys one object tagged "ship123".
 */
using UnityEngine;

[System.Serializable]
public class shipcontrol : MonoBehaviour {
	
	public GameObject script1;
	public GameObject script2;
	
	
	
	public void Start () {
        script2.SetActive(false);

	}

	public void Update () {
	
		if (script1) {
		    script2.SetActive(false);
		} else {
		    script2.SetActive(true);
		   GameObject ship = GameObject.FindWithTag("ship123");
		    Destroy(ship);
		    
		
		}	
	
	}
}
