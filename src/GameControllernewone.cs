using UnityEngine;
using System.Collections;

/// <summary>
/// Gameplay HUD with health bar, score, best score, pause dialog and game-over dialog. Health,
/// pause and score are static, so they outlive scene loads.
/// </summary>
[System.Serializable]
public class GameControllernewone : MonoBehaviour	
{
	public float currentHealth;                   	   //current health
	int btnHealthX ;
	int btnHealthY ;
	int btnHealthWidth ;
	int btnHealthHeight ;
	public Texture clockBG;                             //health bar texture left
	public Texture clockFG;  							//health bar texture right
	public static float playerHealth;					//total player health
	public static bool isPause;							//is Pause dialog open
	public static bool isPlayerDestroyed;				//is player destroy 
	public Texture texBG;								//pause background
	public Texture pause;								//pasue dialog when open
	public Texture gameOver;							//game over dialog when open
	public static int score;							//score value 
	int bestScore;										//best score value
	public GUISkin guiSkin;					
	public static bool Pause_Ad ;
	public static bool Death_Ad = true ;				
	/// <summary>
	/// Statics survive Application.LoadLevel, so Start resets them for each play. Death_Ad is not
	/// reset here and keeps whatever value it last had.
	/// </summary>
	public void Start () 
	{
		isPlayerDestroyed = false;						//is player death
		Time.timeScale = 1;								//time scale is not 0 . 1 means game is playable
		score = 0;										//score value is 0
		isPause = false;								//game is not pused in start
		playerHealth = 1000;							//player health in bars
		currentHealth = 1000;							//current health value
		btnHealthWidth = (int)(Screen.height * 0.332f);
		btnHealthHeight = (int)(Screen.height * 0.043f);
		btnHealthX = (int)(Screen.height * 0.170f);
		btnHealthY = (int)(Screen.height * 0.065f);
	}
	public void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape) && playerHealth > 0)
		{
			// Pausing stops time and disables this object's AudioSource, and resuming restores
			// both, so the two always change together.
			isPause = !isPause;			
			if (isPause)                               //when ever pause dialog is open
			{
				Time.timeScale = 0;	
				audio.enabled = false;
			}
			else
			{                                      //when ever pause dialog is closed
				Time.timeScale = 1;	
				audio.enabled = true;
			}
		}
	}
	public void OnGUI()
	{
		GUI.skin = guiSkin;
		// This resizes the shared skin style on every event; a 1920-wide screen gives font size
		// 48.
		guiSkin.customStyles[0].fontSize = Screen.width/40;
		if(!isPause && playerHealth > 0)
		{
			float healthBarWidth;                      //textures in gameplay (health bar value,drawing texture)
			if(playerHealth == 1000)
			{
				healthBarWidth = (currentHealth/1000 * btnHealthWidth) / 1.23f;
			}
			else
			{
				currentHealth = playerHealth;
				healthBarWidth = (currentHealth/1000 * btnHealthWidth) / 1.23f;
			}
			// With Screen.height 1080, btnHealthY is 70 and btnHealthHeight is 46, so y is 108.5
			// and height is 46 - 73.6 = -27.6. The fill is drawn before the frame, so the frame
			// lies on top.
			GUI.DrawTexture(new Rect(Screen.height*0.21f, btnHealthY + btnHealthY * 0.55f, healthBarWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
			GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);  
			// This makes the same state change as pausing with Escape.
			if(GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.45f, Screen.width*0.135f, Screen.height*0.135f), string.Empty, guiSkin.customStyles[10]))
			{
				isPause = true;
				audio.enabled = false;
				Time.timeScale = 0;  
				print ("pause clicked");
				Pause_Ad = true;
				if (Pause_Ad) Pause_Ad = false ;
			}
			GUI.Label (new Rect (Screen.height*0.03f,Screen.height*0.16f, Screen.height*0.2f, Screen.height*0.2f),"Score : "+score,guiSkin.customStyles[0]);
			// PlayerPrefs.GetInt returns 0 until "BestScore" has been saved.
			GUI.Label (new Rect (Screen.height*0.03f,Screen.height*0.21f, Screen.height*0.2f, Screen.height*0.2f),"Best   : "+PlayerPrefs.GetInt("BestScore"),guiSkin.customStyles[0]);	//score and high score
		}
		if(isPause)
		{                                                     //textures in  pause dialog
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), texBG);               
			GUI.DrawTexture(new Rect(Screen.height*0.215f, Screen.height*0.15f, Screen.height*1.19f, Screen.height*0.2f),pause);								
			if(GUI.Button(new Rect(Screen.width*0.19f, Screen.height*0.45f, Screen.height*0.2f, Screen.height*0.2f), string.Empty, guiSkin.customStyles[11]))
			{
				AudioListener.volume = 1f;
				isPause = false;                                            //resume fucntion
				Time.timeScale = 1;		
				audio.enabled = true;
			}
			if(GUI.Button(new Rect(Screen.width*0.41f, Screen.height*0.45f, Screen.height*0.2f, Screen.height*0.2f), string.Empty, guiSkin.customStyles[9]))
			{
				AudioListener.volume = 1f;
					// Restart loads scene index 1 and Menu loads index 0. Time.timeScale is global
					// and survives the load, so it is set back to 1 first.
					score = 0;
					StartCoroutine(Load ());                            //Restart fucntion
					Time.timeScale = 1;	
					audio.enabled = true;
					isPause = false;
					Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width*0.66f, Screen.height*0.45f, Screen.height*0.2f, Screen.height*0.2f), string.Empty, guiSkin.customStyles[8]))
			{
				StartCoroutine(Load ());                                   //Menu fucntion
				Time.timeScale = 1;	
				audio.enabled = true;
				isPause = false;
				Application.LoadLevel(0);
			}
		}
		// This runs on every GUI event while dead. Time stays at 0, and the best score is written
		// only when beaten, so repeated events save it once.
		if(!(playerHealth > 0))                                          
		{
			Time.timeScale = 0;
			audio.enabled = false;
			if (score > PlayerPrefs.GetInt("BestScore"))                //best score mangements
			{
				bestScore = score;	
				PlayerPrefs.SetInt("BestScore", bestScore);	
				PlayerPrefs.Save();
			}
			isPlayerDestroyed = true;                                   //player destroyed is true
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), texBG);
			GUI.DrawTexture(new Rect(Screen.height*0.305f, Screen.height*0.15f, Screen.height*0.99f, Screen.height*0.2f),gameOver);
			if(Death_Ad) Death_Ad = false;
			if(GUI.Button(new Rect(Screen.width*0.26f, Screen.height*0.45f, Screen.height*0.2f, Screen.height*0.2f), string.Empty, guiSkin.customStyles[9]))
			{
				Time.timeScale = 1;	
				audio.enabled = true;
				// Load runs to its first yield immediately, so the activity indicator starts
				// before the level loads.
				StartCoroutine(Load ());                                 //Resatart fucntion
				isPause = false;
				// Game-over restart reloads the current scene, while the pause Restart loads index
				// 1.
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect(Screen.width*0.56f, Screen.height*0.45f, Screen.height*0.2f, Screen.height*0.2f), string.Empty, guiSkin.customStyles[8]))
			{
				Time.timeScale = 1;	
				audio.enabled = true;
				StartCoroutine(Load ());
				Application.LoadLevel(0);                                  //Menu fucntio
			}
		}
	}
	public void DrawPauseDialog()                                            //  not used
	{
	}
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	public void Main ()
	{}
}
