/*
 * Switches a light object on and off on alternate frames.
 */
using UnityEngine;

[System.Serializable]

public class lighteffect : MonoBehaviour {
	
	
	public GameObject lightactive;
	
	public bool toggleButton = true;
	
	public void Start () {

	    lightactive.SetActive(true);
	}
	
	
	public void Update () 
	{
	
		// Holds every frame, since any count modulo 1 is zero.
		if(Time.frameCount%1==0)
		{
			lightactive.SetActive(toggleButton);
			toggleButton = !toggleButton;
		}
		
	}
}
