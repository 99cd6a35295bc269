using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MainMenuUI : MonoBehaviour {
	
	string deviceName;
	bool isMainMenu;
	bool isGamePlay;
	bool isPause;	
	bool isMainMenuHelp;
	bool isMissionSelection;
	[NonSerialized]
	public static bool isSoundOff;
	bool isQuit = false;
	bool isSetting = false;
	
	public Texture texblackpaperleft;
	public Texture texblackpaperright;
	public Texture gamepaused;
	public Texture gamequittext;
	public Texture closetext;


	Texture mainMenuBG;
	public Texture maintextgame;
	Texture mainMenuBtnBG;
	Texture texQuit;
	Texture PlayBtn;
	Texture helpBtn;
	Texture helpText;
	Texture okBtn;
	Texture mission1BG;
	Texture startBtn;
	Texture instructionBG;
	Texture nextDisBtn;
	Texture backBtn;
	Texture lockText;
	Texture backText;
	Texture startDisBtn;
	Texture musicOnText;
	Texture musicOffText;
	Texture soundFxOnText;
	Texture soundFxOffText;
	Texture texTryme;
	Texture MoreApps;
	Texture texShare; 
	public AudioClip buttonClick;
	public GUISkin mySkin;

	Texture[] MissionsThumbs = new Texture[5];
	int scrollVal;
	float SW;
	float SH;
	int mainDialogX;
	int mainDialogY;
	int mainDialogWidth;
	int mainDialogheight;
	int mainButtonX;
	int mainButtonY;
	int mainButtonWidth;
	int mainButtonHeight;
	int helpImageX;
	int helpImageY;
	int helpImageWidth;
	int helpImageHeight;
	int startButtonX;
	int startButtonY;
	int startButtonWidth;
	int startButtonHeight;
	int arrowButtonX;
	int arrowButtonY;
	int arrowButtonWidth;
	int arrowButtonHeight;

	public Texture soundon;
	public Texture soundoff;

	public int i;
	public Texture[] leve1s;
	AudioSource[] allAudioSources;

	public GameObject musicOff;

	Rect rectTryMe = new Rect( 0, Screen.height -  Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);

	bool istexTryMe = true;

	Texture texTitle;
	public MainMenuUI()
	{
		SW = Screen.width;
		SH = Screen.height;
	}

	public virtual void  Awake (){
		
		allAudioSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
	}
	
	// Use this for initialization
	public virtual void  Start (){
		
		if(PlayerPrefs.GetString("Sound Status") == "False"){
			PlayerPrefs.SetString("Sound Status", "False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("Sound Status", "True");
			PlayerPrefs.Save();
		}
		
		Time.timeScale = 1;
		
		if( Application.loadedLevel == 1){
			isMainMenu = true;
			isGamePlay = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}
		if( Application.loadedLevel == 2){
			isGamePlay = true;
			isMainMenu = false;
			isMissionSelection = false;
			isMainMenuHelp = false;
		}	
		
		
		LoadMyResources();
		
		this.mainDialogWidth = Screen.width / 2;
		this.mainDialogheight = Screen.height / 2;
		mainDialogX = Screen.width / 2 - mainDialogWidth / 2; 
		mainDialogY = Screen.height - mainDialogheight;
		mainButtonWidth =(int)( mainDialogWidth / 2.5f);
		mainButtonHeight = mainButtonWidth / 2;
		mainButtonX =(int)( mainDialogX + mainDialogWidth / 2 - (mainButtonWidth / 1.7f) );
		mainButtonY = mainDialogY + (mainButtonHeight / 2);
		
		
		helpImageWidth =(int)( Screen.width / 1.3f);
		helpImageHeight =(int)( Screen.height / 1.3f);
		helpImageX =(int)( Screen.width / 2 - (helpImageWidth / 1.7f) );
		helpImageY =(int)( Screen.height / 2 - (helpImageHeight / 1.8f) );
		
		
		startButtonWidth = helpImageWidth / 4;
		startButtonHeight = helpImageHeight / 7;
		startButtonX = helpImageX + helpImageWidth / 2 - (startButtonWidth / 2);
		startButtonY =(int)( helpImageY + (helpImageHeight - startButtonHeight * 1.2f) );
		
		arrowButtonWidth = (int)(startButtonWidth /1.6f);
		arrowButtonHeight = (int)(helpImageHeight / 1.5f);
		
		arrowButtonX = 0;
		arrowButtonY = helpImageY + helpImageHeight / 2 - (arrowButtonHeight / 2);
		
		isSoundOff = true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
	}	
	
	public virtual void  OnGUI (){		
		
		
		GUI.skin = mySkin;
		if(!isQuit){
			if(isMainMenu){		
				
				
				GUI.DrawTexture(new Rect( 0, 0, Screen.width, Screen.height), 
				                mainMenuBG);	
				
				GUI.DrawTexture(new Rect( Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.9f, Screen.height * 0.9f), 
				                maintextgame);
				if(GUI.Button(new Rect( SW*0.11f, SH*0.875f, SH*0.25f, SH*0.08f), PlayBtn, mySkin.customStyles[3])){	//StartPlay		
					StartCoroutine_Auto(Load());
					Application.LoadLevel(2);	
				}							
				if(GUI.Button(new Rect( SW*0.85f, SH*0.05f, SH*0.15f, SH*0.05f), helpBtn, mySkin.customStyles[0])){
					isMainMenuHelp = true;
					isMainMenu = false;		
				}				
				if(GUI.Button(new Rect( SW*0.52f, SH*0.875f, SH*0.25f, SH*0.08f), String.Empty, mySkin.customStyles[1])){
					Application.OpenURL("https://play.google.com/store/apps/developer?id=QualeTec+Studios");		
				}
				if(GUI.Button(new Rect(SW*0.73f, SH*0.875f, SH*0.25f, SH*0.08f), String.Empty, mySkin.customStyles[4])){	
					if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick, 2);
					isSetting = true;
					isMainMenu = false;
					
				}
				if(GUI.Button(new Rect(SW*0.32f, SH*0.875f, SH*0.25f, SH*0.08f),texShare,mySkin.customStyles[2])){	
					Application.OpenURL("http://www.facebook.com/sharer.php?u=" + Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.qualetec.beach.defence.battle"));	
				}

			}
			
			if(isSetting){
				
				GUI.DrawTexture(new Rect( Screen.width * 0.65f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height*0.65f), 
				                texblackpaperleft);	
				
				
				
				GUI.DrawTexture(new Rect( Screen.width * 0, Screen.height * 0.28f, Screen.width *0.55f, Screen.height * 0.5f), 
				                texblackpaperright);	
				
				GUI.DrawTexture(new Rect( Screen.width * 0, Screen.height * 0.35f, Screen.width * 0.45f, Screen.height * 0.1f), 
				                gamepaused);
				
				var musicCheck = PlayerPrefs.GetString("Music On");
				GUI.DrawTexture(new Rect( Screen.width * 0.12f, Screen.height * 0.05f, Screen.width * 0.75f, Screen.height * 0.2f), texTitle );
				
				if(GUI.Button(new Rect( Screen.width * 0.7f, Screen.height * 0.45f, Screen.width * 0.45f, Screen.height * 0.1f), closetext, mySkin.customStyles[5])){
					isSetting = false;
					isMainMenu = true;
				}
				
				if(musicCheck == "True"){
					if(GUI.Button(new Rect( SW*0.06f, SH*0.55f, SW*0.1f, SH*0.1f), musicOffText, mySkin.customStyles[0])){	
						PlayerPrefs.SetString("Music On", "False");	
						musicOff.SetActive(true);
					}
				}
				else{
					if(GUI.Button(new Rect( SW*0.06f, SH*0.55f, SW*0.1f, SH*0.1f), musicOnText, mySkin.customStyles[0])){	
						PlayerPrefs.SetString("Music On", "True");	
						musicOff.SetActive(false);						
					}	
				}
				var soundStatus = PlayerPrefs.GetString("Sound Status");
				if(soundStatus == "True"){
					if(GUI.Button(new Rect( SW*0.3f, SH*0.55f, SW*0.1f, SH*0.1f), soundFxOffText, mySkin.customStyles[0])){	
						PlayerPrefs.SetString("Sound Status", "False");	
						isSoundOff = true;
					}		
				}
				else{
					if(GUI.Button(new Rect( SW*0.3f, SH*0.55f, SW*0.1f, SH*0.1f),soundFxOnText, mySkin.customStyles[0])){	
						PlayerPrefs.SetString("Sound Status", "True");	
						isSoundOff = false;
					}					
				}		
			}			
			if(isMainMenuHelp){			
				
				GUI.DrawTexture(new Rect( 0, 0, helpImageWidth*1.3f, helpImageHeight*1.3f), helpText);
				if(Input.anyKeyDown){
					isMainMenuHelp = false;
					isMainMenu = true;			
				}
				
			}
			
		}
		else{
			
			GUI.DrawTexture(new Rect( Screen.width * 0.65f, Screen.height * 0.2f, Screen.width * 0.4f, Screen.height*0.65f), 
			                texblackpaperleft);	
			
			GUI.DrawTexture(new Rect( Screen.width * 0, Screen.height * 0.28f, Screen.width * 0.55f, Screen.height * 0.5f), 
			                texblackpaperright);	
			
			GUI.DrawTexture(new Rect( Screen.width * 0, Screen.height * 0.5f, Screen.width * 0.45f, Screen.height * 0.1f), 
			                gamequittext);

			
			if(GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.35f, Screen.width * 0.08f, Screen.height * 0.08f), 
			              String.Empty, mySkin.customStyles[9])){
				Application.Quit();
			}			
			if(GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.6f, Screen.width * 0.08f, Screen.height * 0.08f), 
			              String.Empty, mySkin.customStyles[10])){
				isQuit = false;
			}
		}	
	}		
	
	public virtual void  LoadMyResources (){
		
		mainMenuBG = (Texture)Resources.Load("menuScreen", typeof(Texture));
		maintextgame = (Texture)Resources.Load("maingamename", typeof(Texture));
		mainMenuBtnBG = (Texture2D)Resources.Load("buttonsBg", typeof(Texture2D));
		helpBtn = (Texture)Resources.Load("help-btn", typeof(Texture));
		helpText = (Texture)Resources.Load("Helpscreen", typeof(Texture));
		okBtn = (Texture)Resources.Load("okBtn", typeof(Texture));
		mission1BG = (Texture)Resources.Load("mission1", typeof(Texture));
		startBtn = (Texture)Resources.Load("startBtn", typeof(Texture));
		instructionBG = (Texture)Resources.Load("instructionBG", typeof(Texture));
		startDisBtn = (Texture)Resources.Load("startDisable", typeof(Texture));
		nextDisBtn = (Texture)Resources.Load("arrow", typeof(Texture));
		backBtn = (Texture)Resources.Load("arrowBack", typeof(Texture));
		lockText = (Texture)Resources.Load("lock", typeof(Texture));
		backText = (Texture)Resources.Load("backBtn", typeof(Texture));
		musicOnText = (Texture)Resources.Load("musicOn 1", typeof(Texture));
		musicOffText = (Texture)Resources.Load("musicOff 1", typeof(Texture));
		soundFxOnText = (Texture)Resources.Load("soundOff 1", typeof(Texture));
		soundFxOffText = (Texture)Resources.Load("soundOn 1", typeof(Texture));
		texTryme = (Texture)Resources.Load("texTryme", typeof(Texture));
		texQuit = (Texture)Resources.Load("quit", typeof(Texture));
		texTitle = (Texture)Resources.Load("TexTitle", typeof(Texture));
	}	
	public virtual IEnumerator  Load (){
		
		#if UNITY_IPHONE || UNITY_ANDROID
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		#endif
		
		yield return new WaitForSeconds (0);
	}	
}
