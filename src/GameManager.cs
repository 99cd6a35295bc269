using UnityEngine;

/// <summary>
/// Unity adds a CharacterController when this component is added.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives scene loads, and Start sets it back to 100. Once it is no longer
	/// INITIAL_HEALTH, it is also what the health bar shows.
	/// </summary>
	public static float playerHealth = 100;     		//total health
	public GameObject prefebFireEffect;				//car fire effects prefabs
	public GameObject prefebTerrain;			    //terrain texture prefabs  (for bullet hit)
	public GameObject gunFireFlamePos;				//gun fire position
	public GameObject gunFireFlame;					//fire flames in enemy cars
	public GameObject GunMachine;					//enemy machine gun
	GameObject fireEffect ;	  						//fire flames in enemy cars
	GameObject enemyRegdoll;						//enemy falls on daed
	public GameObject heliAudio;					//helicopter sound
	public GameObject explosion;
	public GameObject waterEffect;
	public GameObject metalEffect;
	public GameObject concreteEffect;
	public GameObject drumExplosionEffect;
	public GameObject drumFireEffect;
    public GameObject smoke;
	public GameObject enemyHeliSmoke;
	public GameObject enemyModel;
	public int[] enemyPower;						//enemy numbers
	public RaycastHit hit;  						//the struct is a way group the data together into a single object
	Vector2 touchDeltaPosition;
	int playerGunBurst = 30;						//gun initial count
	int timeReload;									//reload timing
	int DFireTime;									//fire time
	int fireFrame;									//frame of the last shot
	int countReload = 90;							//reload count
	public AnimationClip DieAnim;					
	public AnimationClip DieAnimSquat;
	public AnimationClip DieAnimRG;
	public AudioClip waterSound;
	public AudioClip buttonClick;					
	public static bool isSnipper;						// is snipping is on or not
	public static bool isPause;							// is game is pause or not
	bool isReloadSec;
	public bool isAnimPlaying1;
	public bool isAnimPlaying2;
	public bool isAnimPlayingRG;
	bool istexFire = true ;					
	public bool enemyHit;
	bool isAdsPause = true;
	int INITIAL_HEALTH = 100;               //initial health in cars
	public AudioClip ReloadSound ;			//reload sound
	public AudioClip FireSound;				//fire sound
	public AudioClip playerBurstSound;      //player burst sound
	public AudioClip metalSound;			//texture physics sounds
	public AudioClip woodSound;
	public AudioClip concreteSound;		
	public AudioClip shellSound;			
	public AudioClip heliHitSound;			
   	public AudioClip playerGotHit;			
	public bool playerDead;					//player dies or not
	/// <summary>
	/// These are read once when the component is created, so later resolution or orientation
	/// changes are not picked up.
	/// </summary>
	float SW = Screen.width;				//screen width
	float SH = Screen.height;				//screen height
   	public GUISkin guiSkin;					
	Texture texsnipperPointer;
	Texture texPause;						//pause button
	public Texture texFire;
	Texture texSnipper;
	Texture targetPointer;					//main target pointer
	Texture clockBG;						//health bar background
	Texture clockFG;						//health bar fill
	Texture texResume;
	Texture texRestart;
	Texture texMenu;
	Texture texBG;
	public Texture Blood_Texture;
	float currentHealth;				
	float clockFGMaxWidth;
	int btnHealthX ;
	int btnHealthY ;
	int btnHealthWidth ;
	int btnHealthHeight ;
	int score;							
	int bestScore;								//not used
	public int WEAPON_GUN = 1;
	public int SelWeapon;
	public int heliEnemyHealth;
	public GameObject Player_Gun;				//player gun handle
	Rect rectFire;								//fire burron area
	public CharacterController character;
	float cameraShakeFactor = 0.2f;				
	bool isFireButtonTexture;					
	bool isHealthFirstSoundPlay;				//coutious sounds play
	bool isHealthSecondSoundPlay;				//coutious sounds play
	bool isHealthThirdSoundPlay;				//coutious sounds play
	bool isHealthForthSoundPlay;				//coutious sounds play
	public AudioClip circleBackSound;			//coutious sounds play
	public AudioClip ctAffirmSound;				//coutious sounds play
	public AudioClip allQuietSound;
	public AudioClip anyoneSeeAnythingSound;
	public AudioClip nothingHappeningOverHereSound;
	public AudioClip ctEnemysSound;
	public AudioClip theresTooManyOfThemSound;
	public AudioClip ctInposSound;
	public AudioClip hit1EnemyDownSound;
	public AudioClip hit2GoodShotCommanderSound;
	public AudioClip hit3WellDoneSound;
	public AudioClip hit4TheActionsHereSound;
	public AudioClip hit5TheyWontGetAwaySound;
	public AudioClip powerThirtydownOhManSound;
	public AudioClip powerDownFityFireassisSound;
	public AudioClip powerDownSeventySound;
	public AudioClip powerDownNintyblowSound;
	public Renderer muzzleFlash;
	int m_LastFrameShot = -10;
	public MouseLock Script;
	public Transform cameraPos;
	bool isDeathAds;
	public AudioClip explosionSound;
	/// <summary>
	/// Field initializers run before this body, so WEAPON_GUN is 1 here. Inspector values for
	/// either field are applied afterwards and replace it.
	/// </summary>
	public GameManager()
	{
		SelWeapon = WEAPON_GUN;
	}
	public void Start () 
	{
		loadResources();                       //clockFG is assigned there
		clockFGMaxWidth = clockFG.width;       //health texture
		// Input.mousePosition and touches count y from the bottom, GUI from the top: this covers
		// the fire texture drawn at SH*0.7, as PlayerRotation's does.
		rectFire = new Rect(SW-SH*0.237f,SH-(SH*0.90f),SH*0.216f,SH*0.216f);
		currentHealth = 20;                    //current health value
		btnHealthWidth = (int)(SH *0.332f);    //health bar width
		btnHealthHeight = (int)(SH *0.043f);   //health bar height
		btnHealthX = (int)(SH *0.020f);        //health bar x position
		btnHealthY = (int)(SH *0.020f);        //health bar y position
		// These change the shared GUISkin, so every user of the skin sees the new sizes.
		guiSkin.customStyles[0].fontSize = (int)(SH*0.032f);
		guiSkin.customStyles[1].fontSize = (int)(SH*0.052f);
		guiSkin.customStyles[2].fontSize = (int)(SW*0.02f);
		playerHealth = INITIAL_HEALTH;		   //player health back to full
	}
	public void loadResources()
	{
		clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));				//health bar texture
		clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));				//health bar texture
		texBG   = (Texture)Resources.Load("texBG", typeof(Texture));  
		targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));	//main target pointer
		texPause = (Texture)Resources.Load("texPause", typeof(Texture));			//pause button
		texResume = (Texture)Resources.Load("texResume", typeof(Texture));			//pause dialog buttons
		texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));
		texSnipper = (Texture)Resources.Load("texSnipper", typeof(Texture));				//sniper button
		texsnipperPointer = (Texture)Resources.Load("texsnipperPointer", typeof(Texture));	//sniper scope
 	}
	public void LateUpdate()
	{
	}
	public void Update() 
	{
		// This class only ever turns smoke on; it stays on once playerHealth falls to 50 or below.
		if(playerHealth <= 50)
		{
			smoke.SetActive(true);
		}
	}
	public void OnDeath()
	{
		if(!isDeathAds)
		{
			isDeathAds = true;
		}
	}
	public void OnGUI() 
	{
		BreathSound();
		GUI.skin = guiSkin;
		GUI.Label (new Rect (SH*0.01f,SH*0.07f, SH*0.2f, SH*0.2f),"Score : "+score,guiSkin.customStyles[2]);
		GUI.Label (new Rect (SH*0.01f,SH*0.12f, SH*0.2f, SH*0.2f),"Best : "+PlayerPrefs.GetInt("BestScore"), guiSkin.customStyles[2]);
		if(currentHealth > 0 && !isSnipper)
		{
			// The pointer is drawn at half its texture size but offset by width/3.7 and
			// height/3.4. For a 256 px wide texture, the 128 px image starts 69.2 px left of
			// centre, so its middle sits about 5 px right of centre.
			GUI.DrawTexture(new Rect(SW/2 - targetPointer.width/3.7f,SH/2 - targetPointer.height/3.4f,targetPointer.width/2,targetPointer.height/2), targetPointer);
		}
		if (!isPause && currentHealth > 0)
		{
			DrawGamePlayGUI();
		}
		if(isPause && currentHealth > 0)
		{
            heliAudio.SetActive(false);
            DrawPauseDialog();
		}
		// OnGUI runs several times a frame, so this repeats, but OnDeath sets isDeathAds only
		// once.
		if(!(currentHealth > 0))
		{
			playerDead = true;
			OnDeath();
		}
	}
	public void DrawPauseDialog()
	{
		GUI.DrawTexture(new Rect(0,0, SW,SH), texBG);
		GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.15f,Screen.height*0.583f,(Screen.height*0.096f)),"Paused",guiSkin.customStyles[2]);
		if(GUI.Button(new Rect((SW*0.270f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texResume, guiSkin.customStyles[0]))		//resume undoes the pause button
		{
			isPause = false;
			AudioListener.volume = 1;
			heliAudio.SetActive(true);
		}
		// isPause is static, so it is cleared before a level loads.
		if(GUI.Button(new Rect((SW*0.45f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texRestart, guiSkin.customStyles[0]))		//restart
		{
			isPause = false;
			AudioListener.volume = 1;
			Application.LoadLevel (1);
		}
		if(GUI.Button(new Rect((SW*0.63f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texMenu, guiSkin.customStyles[0]))			//menu
		{
			isPause = false;
			AudioListener.volume = 1;
			Application.LoadLevel (0);
		}
	}
	public void BreathSound()
	{
		// Each warning plays once, when health has fallen by 30, 50, 70 and 90.
		bool isSoundOn = PlayerPrefs.GetString ("SoundOn") == "True";
		if(!isHealthFirstSoundPlay && playerHealth <= INITIAL_HEALTH - 30)
		{
			isHealthFirstSoundPlay = true;
			if(isSoundOn) audio.PlayOneShot(powerThirtydownOhManSound);
		}
		if(!isHealthSecondSoundPlay && playerHealth <= INITIAL_HEALTH - 50)
		{
			isHealthSecondSoundPlay = true;
			if(isSoundOn) audio.PlayOneShot(powerDownFityFireassisSound);
		}
		if(!isHealthThirdSoundPlay && playerHealth <= INITIAL_HEALTH - 70)
		{
			isHealthThirdSoundPlay = true;
			if(isSoundOn) audio.PlayOneShot(powerDownSeventySound);
		}
		if(!isHealthForthSoundPlay && playerHealth <= INITIAL_HEALTH - 90)
		{
			isHealthForthSoundPlay = true;
			if(isSoundOn) audio.PlayOneShot(powerDownNintyblowSound);
		}
	}
	public void DrawGamePlayGUI()												// gameplaying gui scripts
	{
		float healthBarWidth;										
		// While playerHealth equals 100, the bar shows currentHealth against its starting 20. With SH
		// 1080, btnHealthWidth is 358, and the starting 20 gives 20/20*358/1.23 ≈ 291 px, as a full
		// playerHealth does. After that playerHealth replaces currentHealth, so 50 gives ≈ 146 px.
		if(playerHealth == INITIAL_HEALTH)                                     //textures in gameplay (health bar value,drawing texture)
		{
			healthBarWidth = (currentHealth / 20 * btnHealthWidth) / 1.23f;
		}                                                 					//health arm scale
		else
		{
			currentHealth = playerHealth;
			healthBarWidth = (currentHealth / INITIAL_HEALTH * btnHealthWidth) / 1.23f;
		}
		GUI.DrawTexture(new Rect(SH*0.059f, btnHealthY + btnHealthY*1.8f, healthBarWidth, btnHealthHeight - btnHealthHeight*1.6f), clockFG);
		GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);   
		if(GUI.Button(new Rect(SW -  SH*0.146f, SH*0.401f, SH*0.128f, SH*0.128f), texSnipper, guiSkin.customStyles[0]))		//snipping
		{
			// The sniper toggle is ignored until Time.time passes timeReload.
			if(Time.time <= timeReload) {} else {   isSnipper = !isSnipper;  }
		}
		if(!isPause && currentHealth > 0)
		{
			if(isSnipper)                                                                                                   //snipping texture
			{
				// This uses the Camera on this GameObject; 10 degrees is the zoomed view and 40
				// the normal one.
				camera.fieldOfView = 10;  
				GUI.DrawTexture(new Rect(0,0, SW, SH), texsnipperPointer,ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(SW -  SH*0.146f, SH*0.401f, SH*0.128f, SH*0.128f), texSnipper);
			}
			else																							                 //normal textures
			{
				camera.fieldOfView = 40;
			}
			// Only the Windows editor uses the mouse, and every other platform reads touches.
			// Mouse and touch positions start at the bottom-left, unlike GUI rects, so rectFire is
			// tested in screen space.
			if(Application.platform == RuntimePlatform.WindowsEditor)								     //depending the platforms
			{
				if((rectFire.Contains (Input.mousePosition)) && Input.GetMouseButton(0))		//bullets fire with mouse in editor
				{
					GUI.DrawTexture(new Rect(SW - SH*0.237f -5, SH*0.660f -5, SH*0.286f, SH*0.286f), texFire);
					BulletFire();                       										//Bullet fire
				}
				else
				{
					GUI.DrawTexture(new Rect(SW - SH*0.237f, SH*0.660f, SH*0.256f, SH*0.256f), texFire);
				}
			}
			else
			{
				// Each touch inside rectFire calls BulletFire, and OnGUI runs more than once a
				// frame; BulletFire fires once a frame all the same.
				for(int i = 0 ; i < Input.touchCount ; i++)                                         //bullets fire with touches on device
				{
					if((rectFire.Contains (Input.GetTouch (i).position)) && Input.touchCount > 0)   //if ther is more then one touch
					{
						BulletFire();
					}
				}
				// The flag is never cleared here, so the larger texture is drawn only on the first
				// call.
				if(!isFireButtonTexture)                                                            //button not pressed , exta teture size
				{
					isFireButtonTexture = true;
					GUI.DrawTexture(new Rect(SW - SH*0.237f -5, SH*0.700f -5, SH*0.236f, SH*0.236f), texFire);
				}
				else
				{
					GUI.DrawTexture(new Rect(SW - SH*0.237f, SH*0.700f, SH*0.216f, SH*0.216f), texFire);   // button  texture
				}
			}
			if(GUI.Button(new Rect(SW - SH*0.119f, SH*0.020f, SH*0.108f, SH*0.108f), texPause, guiSkin.customStyles[0]))         //pause texture
			{	
				// The click plays only when the "SoundOn" key holds "True".
				if (PlayerPrefs.GetString ("SoundOn") == "True") audio.PlayOneShot(buttonClick , 2);
				isPause = true;
				// AudioListener.volume is global and stays 0 until something sets it back to 1.
				AudioListener.volume = 0;
			}
		}
	}	
	public void BulletFire()
	{
		// One shot a frame: the flash at the gun, its sound, and a ray from the screen centre that
		// leaves the surface's effect where it lands.
		if (Time.frameCount == fireFrame) return;
		fireFrame = Time.frameCount;
		var gunEffectInstance = Instantiate(gunFireFlame, gunFireFlamePos.transform.position, gunFireFlamePos.transform.rotation);
		Destroy (gunEffectInstance, 0.1f);
		if (PlayerPrefs.GetString ("SoundOn") == "True") audio.PlayOneShot(FireSound);
		if (Physics.Raycast (Camera.main.ViewportPointToRay (new Vector3(0.5f, 0.5f, 0)), out hit))
		{
			GameObject effect = null;
			if (hit.collider.tag == "Terrain") effect = prefebTerrain;
			if (hit.collider.tag == "watereffects") effect = waterEffect;
			if (hit.collider.tag == "metalthings") effect = metalEffect;
			if (hit.collider.tag == "Concrete") effect = concreteEffect;
			if (effect) Destroy (Instantiate(effect, hit.point, transform.rotation), 0.75f);
		}
	}
	public void  ReloadWeapon()												//not used
	{}
	public void Main ()
	{}
}
