/*
 * Drives the pause menu. Start tweens the buttons, background and text sideways over one second
 * and, half a second later, lets OnGUI draw three buttons: resume, load scene 2 and load scene 1.
 * While the shared pause flag is set and time still runs, every frame queues StopTime for half a
 * second later; the first to fire zeroes the time scale.
 */
using UnityEngine;

[System.Serializable]

public class movingTextures : MonoBehaviour {
	
	public GameObject pausetext;
	public GameObject buttons;	public GameObject bg;		
	public bool move = false;
	
	public Texture resume;
	public Texture pausedialogue;
	
	public GUISkin guiSkin;

	public int timing = 50;
	
	public void Start () {
	
		iTween.MoveBy(buttons,iTween.Hash("x",5.5f,"time",1));
		iTween.MoveTo(bg,iTween.Hash("x",1.8f,"time",1));		iTween.MoveTo(pausetext,iTween.Hash("x",0.8f,"time",1));			
		
		Invoke ("DelayIt" , 0.5f);
	}

	public void StopTime(){
	 
	    Time.timeScale = 0f; 
	    // The calls queued on the frames before are dropped, so none is left to freeze the game
	    // after it resumes.
	    CancelInvoke("StopTime");
	 
	 }

	public void Update () {
		
		if(GameController.isPause && Time.timeScale != 0){
		   Invoke ("StopTime", 0.5f); 
		
		}
		
		
	}
	

	public void OnGUI(){
		
		if(move == true){
		
               	if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.25f,Screen.width*0.2f,Screen.height*0.1f), "",guiSkin.customStyles[0])){

               			 // Resuming only clears the flag; the switching script then restores the
               			 // time scale.
               			 GameController.isPause = false;
						
		
					}
					if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.1f), "",guiSkin.customStyles[1])){

                         Application.LoadLevel(2);

						}					

			if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.65f,Screen.width*0.2f,Screen.height*0.1f), "",guiSkin.customStyles[2])){

                         Application.LoadLevel(1);
		
					}					
		
		
		
		
		}

        }
        
        public void DelayIt(){
        
        
        	 move = true;
        	       
        
        }
	    
}
