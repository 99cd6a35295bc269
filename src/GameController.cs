/*
 * Runs the HUD for a level: a brief full-screen green and red flash at the start, a pause button,
 * a health bar scaled from the static playerHealth, and a game-over panel whose buttons load level
 * 1 or 2. Start resets health, pause state and time scale. Update counts frames for the flash and
 * toggles pause on Escape. OnGUI reads that state on each GUI pass to decide what to draw. Because
 * playerHealth and isPause are public static, any script can set them, and the HUD follows on the
 * next OnGUI.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameController  : MonoBehaviour
{
	public float currentHealth;                           
	int btnHealthX ;
	int btnHealthY ;
	int btnHealthWidth ;
	int btnHealthHeight ; 
	public Texture clockBG;                                       //Health texture1
	public Texture clockFG;                                        //Health texture2
	/// <summary>
	/// Static, so it keeps its value across level loads until Start sets it back to 1000; any value
	/// at or below 0, or NaN, brings up the game-over panel.
	/// </summary>
	public static float playerHealth;                             //current health     
	public static bool isPause;                                   //pause Click
	public Texture texBG;                                         
	Texture texPause;
	public Texture pause;                                         //textures                                          
	public Texture texblackpaperleft;
	public Texture texblackpaperright;   
	public GameObject scriptstop;
	public GameObject MovingPause;
	public GameObject Camera;
	public Texture gameovertext;
	public Texture gameOver;
	int score;
	int bestScore;                                                 // Not used
	public GUISkin guiSkin;
	public Texture greentexture;
	public Texture redtexture;
	public bool greentexture1;
	public bool redtexture1;
	/// <summary>
	/// Counts Update calls up from 1. With 1 and 10, the green and red halves show for the first
	/// nine Updates (timing 2 to 10) and stay hidden from the tenth onward.
	/// </summary>
	public int timing;
	public int timingend;
	public AudioClip man_voice;
	/// <summary>
	/// Width of the clockBG bar. OnGUI writes it only while playerHealth equals 1000, so the
	/// background keeps its full-health width as the foreground shrinks.
	/// </summary>
	public float normalBarWidth;
	public GameObject ins_code_1;
	public GameObject ins_code_2;
    public GameController() 
	{ 
	 timing = 1;
	 timingend = 10;
	}
	public void Start () 
	{
		// Time.timeScale is global and outlives a level load, and the game-over panels leave it at
		// 0, so it is set back to 1 here.
		Time.timeScale = 1f;
		if (PlayerPrefs.GetString ("Sound Status") == "True")
		{
			audio.PlayOneShot(man_voice,1000);
			print ("voiceisnotcoming");
		}
		isPause = false;  //game is not pause in start of game
		playerHealth = 1000;  //player health initial amount
		currentHealth = playerHealth;  //current health value
		// Sizes follow Screen.height only; at a height of 1080, btnHealthWidth is (int)358.56 =
		// 358.
		btnHealthWidth = (int)(Screen.height*0.332f);  //health bar width
		btnHealthHeight = (int)(Screen.height*0.043f);  //health bar height
		btnHealthX = (int)(Screen.height*0.17f);   //health bar x position
		btnHealthY = (int)(Screen.height*0.065f);   //health bar y position
	}
	public void StopTime()
	{
		// At time scale 0, Update and OnGUI still run, so Escape and the GUI buttons keep
		// responding.
		Time.timeScale = 0;  //time scale is 0 means game cannot be playable
	}
	public void Update () 
	{
		timing ++;
		if (timing <= timingend)
		{
			greentexture1 = true;
			redtexture1 = true;
		}
		else
		{
			greentexture1 = false;
			redtexture1 = false;
		}
		
		// Escape flips isPause without touching Time.timeScale, and is ignored once health is 0 or
		// below.
		if (Input.GetKeyDown (KeyCode.Escape) && (playerHealth > 0))   //ecape key fucntion , to show pause dialog 
		{
			isPause = !isPause;
		}
	}
	
	public void OnGUI() 
	{
		GUI.skin = guiSkin;
		if(greentexture1)
		{
			// Each texture covers half the screen; they are drawn first, so everything drawn later
			// in OnGUI lies on top.
			GUI.DrawTexture (new Rect (Screen.width*0, Screen.height*0, Screen.width*0.5f, Screen.height), greentexture);
		}
		if(redtexture1)
		{
			GUI.DrawTexture (new Rect (Screen.width*0.5f, Screen.height*0, Screen.width*0.5f, Screen.height), redtexture);
		}
		if(!isPause && playerHealth > 0)                       //textures in game play
		{
			if(GUI.Button(new Rect(Screen.width*0.06f, Screen.height*0.06f, Screen.width*0.05f, Screen.height*0.06f), string.Empty, guiSkin.customStyles[1]))
			{
				isPause = true;  
				Time.timeScale = 1;
				print ("pause clicked");
			}
		}
		// Setting timeScale to 0 on every GUI pass keeps play frozen while this panel is shown.
		if(!(playerHealth > 0))                               //textures in gameover
		{
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width*0.65f, Screen.height*0.2f, Screen.width*0.4f, Screen.height*0.65f), texblackpaperleft);
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height*0.28f, Screen.width*0.55f, Screen.height*0.5f), texblackpaperright);
			GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height*0.48f, Screen.width*0.45f, Screen.height*0.10f), gameovertext);
			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.4f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, guiSkin.customStyles[3]))
			{
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.6f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, guiSkin.customStyles[4]))
			{
				Application.LoadLevel(2);
			}
		}
		// Opens the same panel when both ins_code objects are inactive; its first button sits at
		// 0.2 of the height. If health is also gone, both panels draw.
		if(ins_code_1.activeInHierarchy == false && ins_code_2.activeInHierarchy == false)                               //textures in gameover
		{
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width*0.65f, Screen.height*0.2f, Screen.width*0.4f, Screen.height*0.65f), texblackpaperleft);
			GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height*0.28f, Screen.width*0.55f, Screen.height*0.5f), texblackpaperright);
			GUI.DrawTexture(new Rect(Screen.width * 0.05f, Screen.height*0.48f, Screen.width*0.45f, Screen.height*0.10f), gameovertext);
			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.2f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, guiSkin.customStyles[3]))
			{
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect(Screen.width*0.75f, Screen.height*0.6f, Screen.width*0.2f, Screen.height*0.1f), string.Empty, guiSkin.customStyles[4]))
			{
				Application.LoadLevel(2);
			}
		}
		if(playerHealth > 0)                                  //textures in health bar(including funtion to draw health at time)
		{
			float healthBarWidth;
			// At height 1080, full health stores 1000/1000*358/1.23 ≈ 291 px in normalBarWidth;
			// afterwards currentHealth follows playerHealth, so 500 gives ≈ 145.5 px.
			if(playerHealth == 1000)
			{
				healthBarWidth = (currentHealth/1000 * btnHealthWidth) / 1.23f;
				normalBarWidth = healthBarWidth;
			}
			else
			{
				currentHealth = playerHealth;
				healthBarWidth = (currentHealth/1000 * btnHealthWidth) / 1.23f;
			}

			print ("full width = "+Screen.width *0.16f);
			print ("health width = "+healthBarWidth);
			// clockFG is drawn after clockBG at the same origin, so the foreground covers the
			// background's left part.
			GUI.DrawTexture(new Rect(Screen.width *0.125f , Screen.height *0.065f, normalBarWidth , Screen.height * 0.045f), clockBG);
			GUI.DrawTexture(new Rect(Screen.width *0.125f , Screen.height *0.065f, healthBarWidth , Screen.height * 0.045f), clockFG);		
		}
	}
	public void DrawPauseDialog()
	{
	}
	/// <summary>
	/// Starts the large handheld activity indicator and ends after one zero-second yield without
	/// stopping it.
	/// </summary>
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	public void Main ()
	{}
}
