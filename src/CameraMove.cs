/*
 * Slides this object from one named scene position to another once an on-screen button is pressed,
 * using the press time and distance that the button records.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	
	public Vector3[] waypoint;
	bool isTrigger=false;

	public float speed = 1.0F;
	private float startTime;
	private float journeyLength;
	
	void Start() {
		waypoint = new Vector3[2];
		waypoint [0] = GameObject.Find("CameraWaypoint1").transform.position;
		waypoint [1] = GameObject.Find("CameraWaypoint2").transform.position;
	}
	
	void Update () {
		if (isTrigger==true) {
			// From the first waypoint to the second at speed units a second.
			float fracJourney = (Time.time - startTime) * speed / journeyLength;
			// Lerp clamps the fraction to 0..1, so with distance 10 and speed 1 the object arrives
			// after 10 seconds and stays there.
			transform.position = Vector3.Lerp(waypoint[0], waypoint[1], fracJourney);
			}
	}
	
	void OnGUI() {
		if(GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.1f,Screen.width*0.1f,Screen.height*0.05f),"Move Camera")) {
			isTrigger=true;
			startTime = Time.time;
			journeyLength = Vector3.Distance(waypoint[0], waypoint[1]);
		}
		}
}
