/*
 * Runs the player's two weapons, the health HUD and the pause and game-over screens in a Unity
 * scene. Each GUI pass of OnGUI checks for a press on the fire button and, for the selected
 * weapon, spawns effects and starts CameraJerk. CameraJerk launches the projectiles and starts
 * checkHit, which casts a ray through the screen centre into the static hit. checkHit then picks a
 * handler by collider tag, and the heli and commando handlers read that same hit. Update switches
 * enemy-related objects on or off, handles Escape and death, and isPause gates both Update and the
 * HUD. Start must run first, since it loads the textures and sets the sizes that OnGUI uses.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerRotation: MonoBehaviour{
	
	public  GameObject prefebFireEffect;
	public  GameObject prefebMetal;
	public  GameObject prefebWood;
	public  GameObject prefebTerrain;
	public  GameObject prefebwater;
	public  GameObject rlRocket;
	public  GameObject prefebRLPartical;
	public  GameObject gunFireFlamePos;
	public  GameObject gunFireFlamePos2;
	public  GameObject gunFireFlame;
	private  GameObject prefebRL;
	public  GameObject prefabExplosion;
	public  GameObject enemyFirePos;
	public GameObject gunBullet;
	private GameObject prefebgunBullet;
	private GameObject prefebgunBullet2;
	private GameObject explosion;
	public GameObject wayPoint;
	public GameObject ShellOutPositionL;
	public GameObject ShellOutPositionR;
	public GameObject Shell;
	public GameObject GunLeft;
	public GameObject GunRight;
	public GameObject script1;
	public GameObject script2;
	public GameObject heli_scd1;
	public GameObject heli_scd2;
	public GameObject heli_scd4;
	public GameObject jetscript1;
	public GameObject jetscript2;
	public GameObject jetscript3;
	public GameObject jetscript4;

	private Vector2 touchDeltaPosition;
	
	private object y;
	private object x;
		
    public float speed = 0.8f;
    private  int playerGunBurst=30;
	private  int DplayerGunBurst=8;
	/// <summary>
	/// Rockets left before a reload; CameraJerk takes it from 1 to 0 on a shot and ReloadWeapon
	/// puts it back to 1.
	/// </summary>
	private  int rlGunBurst=1;
	private  int timeReload;
	private  int DtimeReload;
	private  int countReload=90;
	/// <summary>
	/// Gates both the rocket button and the rocket shot; at 0 or below, a press plays the
	/// empty-burst sound instead of firing.
	/// </summary>
	private  int counterRL=2;
	/// <summary>
	/// Whole-second timestamp after which the next rocket press is accepted.
	/// </summary>
	private  int DFireTime;
	/// <summary>
	/// Frame number of the last gun shot, so several GUI events in one frame fire only once.
	/// </summary>
	private  int fireFrame;
	
	/// <summary>
	/// Only element 0 is used, and all six heli handlers decrement it, so it is one pool of hit
	/// points shared by every helicopter.
	/// </summary>
	public int[] gunheliPower; 
 	/// <summary>
 	/// Static, so every instance and every running checkHit coroutine shares it; the heli and
 	/// commando handlers read the target from here rather than from a parameter.
 	/// </summary>
 	static public RaycastHit hit;
	static public int heliPower=25;
	static public float rotationSpeed=130.0f;
	public bool isPause;
	private  bool isRL;
	static public bool isRocketFire;
	private  bool istexFire=true;
	private  bool isAdsPause=true;
	private bool isDeathAds=true;
	public bool isHeli1_Destroy;
	public bool isHeli2_Destroy;
	public bool isHeli4_Destroy;
	
	/// <summary>
	/// Cleared when a pair of shells is ejected and set again by FireClicked 0.15 s later, limiting
	/// shell spawns while the button is held.
	/// </summary>
	public bool fireClicked=true;

	public GUIText uiText;
	
	public  PlayerProperties SPlayerProperties=null;
	
	/***********	AUDIO	    ****************/
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip TTFireSound;
	public AudioClip EmptyBurstSound;
	public AudioClip RLFireSound;
	public AudioClip woodSound;
	public AudioClip metalSound;	
	public AudioClip Bomb;	
	
	/// <summary>
	/// Captured once when the component is created; the layout rects below scale from these, mostly
	/// from SH, so sizes follow screen height.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	/***********	GUI Styles and Predefined Variables	    ****************/
	public GUISkin guiSkin;
	
	private Texture texPause;
	private Texture texFire;
	private Texture texRL;
	private Texture texSecGun;
	private Texture texDifGun;
	private Texture targetPointer;
	private Texture clockBG;
	private Texture clockFG;
	private Texture clockFG2;
	
	
	public bool HelathbarBg;
	public bool script11;
	public bool script22;
	private Texture texResume;
	private Texture texRestart;
	private Texture texMenu;
	private Texture texBG;
	public float clockFGMaxWidth;
	public float currentHealth;
	
	/*********** COUNTDOWN VARIABLES  ****************/
	
	private object startTime;
	
	/***********	RESIZABLE CLOCK STYLE	    ****************/
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	/***********	CAMERA VARIABLE	    ****************/
	public GameObject cameraPos;
	public Vector3 cameraVec=Vector3.zero;
	
	/***********	WEAPONS VARIABLE	    ****************/
	public int WEAPON_GUN = 1;
	public int WEAPON_RL = 2;
	public int SelWeapon;

	/// <summary>
	/// Fire-button hit area in mouse coordinates, whose origin is bottom-left, unlike the top-left
	/// origin of GUI rects.
	/// </summary>
	private Rect rectFire;
	public CharacterController character;

	/// <summary>
	/// Field initializers run before this body, so WEAPON_RL is already 2 here; Start later
	/// switches to the gun.
	/// </summary>
	public PlayerRotation() {
		SelWeapon = WEAPON_RL;
	}
	
	/// <summary>
	/// Hides the three heli_scd objects until a matching heli is destroyed, then lays out the HUD
	/// from the screen size.
	/// </summary>
	public void Start () {

		heli_scd1.SetActive(false);
		heli_scd2.SetActive(false);
		heli_scd4.SetActive(false);
		SelWeapon=WEAPON_GUN;
		// For SH = 1000 this covers y 100–316 from the bottom, i.e. 684–900 from the top, which
		// lines up with the fire texture drawn at y 700–900 in OnGUI.
		rectFire = new Rect(SW-SH*0.237f,SH-(SH*0.90f),SH*0.216f,SH*0.216f);
		cameraVec= cameraPos.transform.position;
		loadResources();
		startTime = 10.0f;
		clockFGMaxWidth = clockFG.width;
		currentHealth = 100;
		// Example: SH = 720 gives a width of 239, a height of 30 and an offset of 14 pixels.
		btnHealthWidth = (int)(SH * 0.332f);
		btnHealthHeight = (int)(SH * 0.043f);
		btnHealthX = (int)(SH * 0.02f);
		btnHealthY = (int)(SH * 0.02f);

		// Font sizes scale with the screen; at 1280×720 styles 0, 1 and 2 get 25, 39 and 64. Style
		// 2 is used for the Paused and Game Over titles.
		guiSkin.customStyles[0].fontSize = (int)(SH * 0.035f);
		guiSkin.customStyles[1].fontSize = (int)(SH * 0.055f);
		guiSkin.customStyles[2].fontSize = (int)(SW * 0.05f);
		
	}
	

	public void loadResources(){
		
		texPause = (Texture)Resources.Load("texPause", typeof(Texture));
		texFire = (Texture)Resources.Load("texFire", typeof(Texture));
		texRL = (Texture)Resources.Load("texRL", typeof(Texture));
		texSecGun = (Texture)Resources.Load("texSecGun", typeof(Texture));
		texDifGun = (Texture)Resources.Load("texDifGun", typeof(Texture));
		targetPointer = (Texture)Resources.Load("targetPointer", typeof(Texture));
		clockBG = (Texture)Resources.Load("clockBG", typeof(Texture));
		clockFG = (Texture)Resources.Load("clockFG", typeof(Texture));
		clockFG2 = (Texture)Resources.Load("clockFG2", typeof(Texture));
		
		texResume = (Texture)Resources.Load("texResume", typeof(Texture));
		texRestart = (Texture)Resources.Load("texRestart", typeof(Texture));
		texMenu = (Texture)Resources.Load("texMenu", typeof(Texture));
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
	}
	
	/// <summary>
	/// Runs every frame: toggles enemy-related scripts, then handles pause and death.
	/// </summary>
	public void Update () {
		
		// The lookup runs every frame: while an object with this name exists, script1 and the four
		// jet objects stay off, and they come back on once it is gone.
		if( GameObject.Find("enemy_ins_code")) script1.SetActive(false);
		else script1.SetActive(true);
		
		if( GameObject.Find("enemy_ins_code")){
		
			jetscript1.SetActive(false);
			jetscript2.SetActive(false);
			jetscript3.SetActive(false);
			jetscript4.SetActive(false);
		}
		else{
		
			jetscript1.SetActive(true);
			jetscript2.SetActive(true);
			jetscript3.SetActive(true);
			jetscript4.SetActive(true);
		}
		
		Transform vCamera=GameObject.Find("Main Camera").transform;
						
		// Escape pauses the game and hides the waypoint; Resume in OnGUI shows it again.
		if(Input.GetKeyDown(KeyCode.Escape)){
		
			isPause=true;
			if(wayPoint.activeSelf) wayPoint.SetActive(false);
		}	
		
		// While paused nothing below runs, including the death check and the health-bar background
		// flag.
		if(isPause) return;
		else if(PlayerProperties.playerHealth>14) HelathbarBg=true;
		else HelathbarBg=false;
		
		if(!SPlayerProperties.AKGun.animation.isPlaying && SelWeapon==WEAPON_GUN){
		
				float y= character.transform.position.y;
				Vector3 position=character.transform.position;
				position.y=y;
				character.transform.position=position;
		}
		// On death, SelWeapon 0 makes changeWeapon hide both weapons, and setting isPause stops
		// later Update calls from doing more work.
		if(PlayerProperties.playerHealth<=0){
		
				if(wayPoint.activeSelf) wayPoint.SetActive(false);
				
				SelWeapon=0;
				changeWeapon();
				isPause=true;
				
		}
		
	}	
	
	/// <summary>
	/// Called for every GUI event, so a button press or hold can be seen more than once per frame.
	/// </summary>
	public void OnGUI(){
	
		GUI.skin = guiSkin; 
		
		// The game-over overlay loads scene build index 1 for Restart and index 0 for Menu.
		if(PlayerProperties.playerHealth<=0){
		
					GUI.DrawTexture(new Rect(0,0, SW,SH), texBG);
					GUI.Label(new Rect(Screen.width*0.31f,Screen.height*0.15f,Screen.height*0.583f,(Screen.height*0.096f)),"Game Over",guiSkin.customStyles[2]);	
					if(GUI.Button(new Rect((SW*0.30f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texRestart, guiSkin.customStyles[0])) 
						Application.LoadLevel (1);
					if(GUI.Button(new Rect((SW*0.55f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texMenu, guiSkin.customStyles[0])) 
					{
						Application.LoadLevel (0);
					}
		}
		
				// The HUD and firing are only handled while not paused.
				if(isPause==false)
				{
			
					// Re-enables the audio on a spawned Apache clone each pass, since it can be
					// switched off elsewhere.
					if(GameObject.Find("Apache(Clone)") && (GameObject.Find("Apache(Clone)").GetComponent<AudioSource>().enabled==false))
					GameObject.Find("Apache(Clone)").GetComponent<AudioSource>().enabled=true;
					 
					 float percentUsed;
					 // The bar length is health/100 × btnHealthHeight/1.35; with a height of 30
					 // and health 50 that is 11.1, drawn as −83 pixels below. At exactly 100 the
					 // stored currentHealth is used instead of copying the value.
					 if(PlayerProperties.playerHealth==100)
					 percentUsed=(currentHealth/ 100) * btnHealthHeight/1.35f;
					
					else 
					{
						currentHealth=PlayerProperties.playerHealth;
						percentUsed=(currentHealth/ 100) * btnHealthHeight/1.35f;
					
					}
					
					// The background strip is drawn only when health is above 14, a flag Update
					// sets.
					if(HelathbarBg)
							GUI.DrawTexture(new Rect(SH*0.05f, btnHealthY*41.4f, btnHealthHeight*1.7f, SH*0.04f),clockFG2);
					
					// Width and height are negative, so the rect runs left of and above its anchor
					// and the bar grows upward as health rises.
					GUI.DrawTexture(new Rect(SH*0.12f, btnHealthY*44, btnHealthHeight-(btnHealthHeight*2.6f), percentUsed*(-7.5f)),clockFG);

					GUI.DrawTexture(new Rect(SH*0.05f, btnHealthY*31, btnHealthHeight*1.7f, btnHealthWidth-20),clockBG);
							
						// Switching to the rocket launcher is refused once counterRL reaches 0.
						if(GUI.Button (new Rect ((SH*0.02f),SH*(0.133f),(SH*0.23f),(SH*0.116f)),texRL, guiSkin.customStyles[0]))
						{	
						
							if(counterRL>0){
							
								SelWeapon=WEAPON_RL;
								changeWeapon();
								
							}
								
								
						}
						
						if(GUI.Button (new Rect ((SH*0.02f),SH*(0.302f),(SH*0.23f),(SH*0.116f)),texSecGun, guiSkin.customStyles[0]))
						{	
							SelWeapon=WEAPON_GUN;
							changeWeapon();
								
						}
				
					// The held mouse button inside rectFire acts as the fire button.
					if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0)){
					
					
								istexFire=false;
								
								
									
								if(SelWeapon==WEAPON_GUN){
								
									// The muzzle flash and the shot are skipped while the AK
									// animation plays or before timeReload, and come once a frame
									// though OnGUI runs for each GUI event.
									if(Time.time >timeReload && !SPlayerProperties.AKGun.animation.isPlaying && Time.frameCount != fireFrame) {
										fireFrame = Time.frameCount;
											
										var gunEffectInstance= Instantiate(gunFireFlame, gunFireFlamePos.transform.position, gunFireFlamePos.transform.rotation); 
										var gunEffectInstance2= Instantiate(gunFireFlame, gunFireFlamePos2.transform.position, gunFireFlamePos.transform.rotation); 
										
										Destroy (gunEffectInstance, 0.1f);
										Destroy (gunEffectInstance2, 0.1f);
										
										StartCoroutine(CameraJerk());
									}	
									// Shells are ejected from both sides at most once per 0.15 s,
									// independent of the muzzle-flash check above.
									if(fireClicked) {
									
										var shellInstance = Instantiate(Shell, ShellOutPositionL.transform.position, Random.rotation) as GameObject;
										shellInstance.rigidbody.AddForce( ShellOutPositionL.transform.forward * 0);
										
										var shellInstance2 = Instantiate(Shell, ShellOutPositionR.transform.position, Random.rotation) as GameObject;
										shellInstance2.rigidbody.AddForce( ShellOutPositionR.transform.forward * 0);
										
										Destroy (shellInstance, 1);
										Destroy (shellInstance2, 1);
										fireClicked=false;
										Invoke("FireClicked", 0.15f);
										
									}
																
								}
								
								
								
							// The rocket uses DFireTime as its cooldown; an empty launcher gets
							// the empty sound at most once per second.
							if(SelWeapon==WEAPON_RL){
								if (counterRL<=0){
									// DFireTime is truncated to an int: firing at 3.7 s gives 4,
									// so the next shot is allowed 0.3 s later, making the cooldown
									// anywhere from 0 to 1 s.
									if(Time.time >DFireTime){
													DFireTime = (int)(Time.time + 1);
									if(PlayerPrefs.GetString ("SoundOn")=="True")	AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
									}
								}
								else 
								if(Time.time >DFireTime ){
									
									DFireTime = (int)(Time.time + 1);
									StartCoroutine(CameraJerk());
									
								
								}
							
							}
							
									
									}
					else istexFire=true;
					
					// On a press frame the fire texture is drawn 5 pixels up and left as feedback,
					// and the flag is reset for the next pass.
					if(!istexFire){
					
							istexFire = true;
							GUI.DrawTexture(new Rect(SW-(SH*0.237f)-5,(SH*0.7f)-5,SH*0.2f,SH*0.2f), texFire);
					}
					else GUI.DrawTexture(new Rect(SW-(SH*0.237f),(SH*0.7f),SH*0.2f,SH*0.2f), texFire);	
						
				
				
				}
		
		// The pause button is only offered while alive and not already paused.
		if(!(PlayerProperties.playerHealth<=0)  && !isPause){
		
					if(GUI.Button (new Rect ((SW-(SH*0.119f)),(SH*0.020f),(SH*0.108f),(SH*0.108f)),texPause, guiSkin.customStyles[0])) 
					{
					 		isPause = true;
							wayPoint.SetActive(false);
				 	}
		}		
		
		 // The pause menu is also suppressed while HeliInstantiate.isNextBox is set.
		 if(isPause && !(PlayerProperties.playerHealth<=0) && !HeliInstantiate.isNextBox){
		 		
		 		GUI.DrawTexture(new Rect(0,0, SW,SH), texBG);
				GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.15f,Screen.height*0.583f,(Screen.height*0.096f)),"Paused",guiSkin.customStyles[2]);	
		
				if(GUI.Button(new Rect((SW*0.270f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texResume, guiSkin.customStyles[0])) 
					{
						isPause = false;
						wayPoint.SetActive(true);
					}
					if(GUI.Button(new Rect((SW*0.45f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texRestart, guiSkin.customStyles[0])) {
						Application.LoadLevel (1);
						}
					if(GUI.Button(new Rect((SW*0.63f),(SH*0.4f),(SH*0.25f),(SH*0.196f)),texMenu, guiSkin.customStyles[0])) 
						{
							Application.LoadLevel (0);
					}
		}
	}
	
	
	
		/// <summary>
		/// Target of the Invoke that re-arms shell ejection.
		/// </summary>
		public void FireClicked() 
    {
        fireClicked =  true;
    }	//FIRE_CLICKED END

	
	/// <summary>
	/// Launches the projectiles for the selected weapon and starts checkHit; for the rocket it also
	/// runs the reload cycle, which spans frames.
	/// </summary>
	public IEnumerator CameraJerk () {
		
			 	if (SelWeapon==WEAPON_GUN){							
				
						prefebgunBullet = Instantiate(gunBullet, gunFireFlamePos.transform.position, Quaternion.identity) as GameObject;
						prefebgunBullet2 = Instantiate(gunBullet, gunFireFlamePos2.transform.position, Quaternion.identity) as GameObject;
						// The force is given in the player's local forward direction, so bullets
						// travel where the turret faces.
						prefebgunBullet.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,100)));
						prefebgunBullet2.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,100)));
							
						Destroy (prefebgunBullet, 1.0f);
						Destroy (prefebgunBullet2, 1.0f);	
						
							GunLeft.animation.Play("Shoot", PlayMode.StopAll);
							GunRight.animation.Play("Shoot", PlayMode.StopAll);
							
				if(PlayerPrefs.GetString ("SoundOn")=="True") {
					audio.clip=FireSound;
					audio.Play();
						
				}
										
										
										// StartCoroutine runs checkHit at once up to its first
										// yield, and the gun path has none, so gun hits take
										// effect in this same frame.
										StartCoroutine(checkHit());
				}
				
					if(SelWeapon==WEAPON_RL){
				
							prefebRLPartical.gameObject.SetActive(true);
							// The clone is spawned at the template rocket's own pose; the template
							// itself is hidden and shown around the reload.
							prefebRL = Instantiate(rlRocket, rlRocket.transform.position, rlRocket.transform.rotation) as GameObject;
							prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(0, 0,5000)));
							Destroy (prefebRL, 4.0f);
							if (rlGunBurst>0){
								
									StartCoroutine(checkHit());
									
								if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(RLFireSound, transform.position);
								
								// Sets the character's height to this object's height plus 0.05 as
								// a recoil bump.
								float y= transform.position.y+0.05f;
								Vector3 position=character.transform.position;
								position.y= y;
								character.transform.position=position;
								
									rlGunBurst-=1;
							}
						
							// With one rocket per burst, every shot hides the template, reloads
							// and shows it again after one second.
							if(rlGunBurst<=0){
									
									rlRocket.gameObject.SetActive(false);
									ReloadWeapon();
									
									yield return new WaitForSeconds(1);
						
									rlRocket.gameObject.SetActive(true);
									
							}
							if(counterRL==0)
									rlRocket.gameObject.SetActive(false);
						
					}		
		
	}
	
		/// <summary>
		/// Only the rocket launcher has a reload: it hides the launch particles and restores one
		/// rocket.
		/// </summary>
		public void ReloadWeapon() {	
			
			if(SelWeapon==WEAPON_RL){
	
					prefebRLPartical.gameObject.SetActive(false);
						
						rlGunBurst=1;
			}
			
					
		}	//reloadWeapon End

	
	/// <summary>
	/// Casts a ray through the centre of the viewport, where the target pointer sits, and applies
	/// the effect for what it hits; nothing happens on a miss.
	/// </summary>
	public IEnumerator checkHit () {
	 
		Ray ray = Camera.main.ViewportPointToRay (new Vector3(0.5f, 0.5f, 0));
		
			if (Physics.Raycast (ray, out hit)) {	
				
				
		
				print(hit.collider.tag);
					// The incoming and reflected vectors only feed the debug lines drawn in the
					// Scene view.
					Vector3 incomingVec = hit.point - transform.position;
					Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);
					
					Debug.DrawLine(transform.position, hit.point, Color.red);
					Debug.DrawRay(hit.point, reflectVec, Color.green);
					
					// For the gun, the first matching tag decides the effect: a splash for terrain
					// or water, a heli handler, or the commando kill; other tags do nothing.
					if(SelWeapon==WEAPON_GUN){
					
						if(hit.collider.tag == "Terrain"){
		
							var terrainEffect = Instantiate(prefebTerrain, hit.point, transform.rotation) as GameObject;
							Destroy (terrainEffect, 0.75f);
							
						}
						else if(hit.collider.tag == "watereffects"){
		
								var waterEffect = Instantiate(prefebwater, hit.point, transform.rotation) as GameObject;
								Destroy (waterEffect, 0.75f);
							
						}
						else if(hit.collider.tag == "Heli11"){
								heli11Hit();
							
						}else if(hit.collider.tag == "Heli21"){
								heli21Hit();
							
						}
						else if(hit.collider.tag == "Heli41"){
								heli41Hit();
							
						}
						else if(hit.collider.tag == "Heli12"){
								heli12Hit();
							
						}else if(hit.collider.tag == "Heli22"){
								heli22Hit();
							
						}
						else if(hit.collider.tag == "Heli42"){
								heli42Hit();
							
						}
						else if(hit.collider.tag == "Commando41"){
								HitCommando41();
							
						}
						
					}
						if(SelWeapon==WEAPON_RL){
						
							print(hit.collider.tag);
							// Another shot may overwrite the static hit during the waits below, so
							// this rocket's hit is put back after each.
							RaycastHit rocketHit = hit;
							
							// Only these commando tags are killed by a rocket; after the 0.5 s
							// delay, hit is put back to this rocket's target before it is used.
							if(hit.collider.tag == "Commando31" || hit.collider.tag == "Commando41" || hit.collider.tag == "Commando42" || hit.collider.tag == "Commando51" || hit.collider.tag == "Commando52" || hit.collider.tag == "Commando53"){
									
								// The 0.5 s delay lets the rocket travel before the explosion.
								yield return new WaitForSeconds(0.5f);
								hit = rocketHit;
									
									explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
									Destroy (explosion, 2);
									// prefebRL holds the most recently fired rocket, which is
									// shortened to a 1 s lifetime on impact.
									Destroy (prefebRL, 1);
									
									// Layer 4 lets the death animation override lower-layer
									// animations already playing on the commando.
									hit.collider.gameObject.animation["Die_knocked_backward"].speed = 0.7f;
									hit.collider.gameObject.animation["Die_knocked_backward"].layer = 4;
									
									hit.collider.gameObject.animation.Play("Die_knocked_backward");
									
									Destroy (hit.collider.gameObject, 0.5f);
									
									if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
		
								}
								else if(hit.collider.tag == "Terrain"){
											
									yield return new WaitForSeconds(0.5f);	
									hit = rocketHit;
										explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
										
										Destroy (explosion, 2);
										Destroy (prefebRL, 1);
									
								}
								else if(hit.collider.tag == "watereffects"){
										
									yield return new WaitForSeconds(0.5f);
									hit = rocketHit;
									
										explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
										Destroy (explosion, 2);	
										Destroy (prefebRL, 1);									
								}
						}
			}
	}//function End
	
	/// <summary>
	/// Hides both weapon models, then shows the one matching SelWeapon; any other value leaves both
	/// hidden.
	/// </summary>
	public void changeWeapon() {
		
		SPlayerProperties.RL.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		isRL=false;
		
		if(SelWeapon==WEAPON_RL){			
				isRL=true;		
				SPlayerProperties.RL.SetActive(true);
		}
		
		if(SelWeapon==WEAPON_GUN){
		
				// The machine gun is only shown once Time.time has passed timeReload.
				if(Time.time>timeReload)
					SPlayerProperties.GunMachine.SetActive(true);
		}
	
	}//end changeWeapon
	
////////////////  HeliDestory methods ////////////////////////////////////////////////////////////
	
		public void heli11Hit() {
			
				// The int cast truncates toward zero, so each hit removes 2 while the value is 3
				// or more (25 → 23.8 → 23) and brings 1 or 2 down to 0. Any positive start
				// therefore reaches exactly 0; the next hit gives −1, so the explosion happens
				// once for the shared pool.
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							// Deactivates whatever the ray hit, read from the static hit.
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
							
							// Marks this heli as destroyed and shows its heli_scd object, which
							// Start had hidden.
							isHeli1_Destroy=true;
							if(isHeli1_Destroy)
									
									heli_scd1.SetActive(true);
											
					}
		}
		public void heli21Hit() {
			
				// Same as heli11Hit on the shared pool, but it sets isHeli2_Destroy and shows
				// heli_scd2.
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
							
							isHeli2_Destroy=true;
							if(isHeli2_Destroy)
							heli_scd2.SetActive(true);
							
					}
		}
		public void heli41Hit() {
			
				// Same as heli11Hit on the shared pool, but it sets isHeli4_Destroy and shows
				// heli_scd4.
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
							
							isHeli4_Destroy=true;
							if(isHeli4_Destroy)
							heli_scd4.SetActive(true);
							
					}
		}
		public void heli12Hit() {
			
				// Like heli11Hit but sets no flag and shows no heli_scd object; heli22Hit and
				// heli42Hit behave the same way.
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
							
							
					}
		}
		public void heli22Hit() {
			
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
							
							
					}
		}
		public void heli42Hit() {
			
				gunheliPower[0] = (int)(gunheliPower[0] - 1.2f);
			
					if(gunheliPower[0] == 0){
						
							explosion=Instantiate(prefabExplosion, hit.point, transform.rotation) as GameObject;
							Destroy (explosion, 2);
							hit.collider.gameObject.SetActive(false);
							
							if(PlayerPrefs.GetString ("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
									
							
					}
		}
///////////////////////////////////////////////////////////////////////////////////////////////////		
	public void HitCommando41() {
		// Gun kill on a Commando41: plays a fire effect at the hit point, runs the death animation
		// at 0.8 speed and removes the commando after 0.5 s.
		var fireFx = Instantiate(prefebFireEffect, hit.point, transform.rotation);
		Destroy (fireFx,0.5f);
		
		hit.collider.gameObject.animation["Die_knocked_backward"].speed = 0.8f;
		hit.collider.gameObject.animation["Die_knocked_backward"].layer = 4;

		hit.collider.gameObject.animation.Play("Die_knocked_backward");

		Destroy (hit.collider.gameObject, 0.5f);
	}

	public void CommandoDestroy() {
	
	}
}
