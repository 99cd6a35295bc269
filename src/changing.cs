/*
 * Each frame shows the second object while the shared pause flag is set, and the first otherwise.
 */
using UnityEngine;

[System.Serializable]

public class changing : MonoBehaviour {

	
	
	public GameObject firstcode;
	public GameObject secondcode;
	
	
	public void Start () {

	}

	public void Update () {
		 
		if(GameController.isPause){
			secondcode.SetActive(true);
			firstcode.SetActive(false);
			
			Debug.Log("Switch to second");
		}else{
		    // Undoes the zero time scale that the pause menu sets.
		    if(Time.timeScale == 0)Time.timeScale = 1f;  
			firstcode.SetActive(true);	
			secondcode.SetActive(false);	
			Debug.Log("Switch to first");
		
		
		    }
		
	}
}
