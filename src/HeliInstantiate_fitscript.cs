/*
 * Runs waves of enemy helicopters in a Unity scene: each frame, Update flies the current wave's
 * helicopters between spawn points, and while they hover it turns them toward the player and casts
 * rays that drain the player's health. All wave methods share one set of fields: the activation
 * and hover flags, the hover deadline and randomNumber. Reset must therefore clear them between
 * waves, before the next wave's method runs. The per-wave clear flags choose which wave moves,
 * turns and shoots, and isNextBox and isWayPointClear4 switch OnGUI to a full-screen continue
 * panel or a finish panel. The move coroutines are started again every frame, so their code before
 * the first yield works as per-frame logic, and only the hover wait lasts past its frame.
 */
using UnityEngine;

[System.Serializable]
public class HeliInstantiate_fitscript : MonoBehaviour 
{
	public Transform heli;
	public Transform[] heliStartPosition;
	/// <summary>
	/// Filled by the raycast in Shoot, so after a hit it holds the most recent hit's collider,
	/// point and normal.
	/// </summary>
	public RaycastHit hit;
	/// <summary>
	/// Compared with Time.time (seconds since the game started), so the first wave appears once
	/// Time.time passes 10; Reset puts it back to 10, which is normally already past, so the next
	/// wave appears on its first call.
	/// </summary>
	private int instantiateTime;
	private int NUMBER_OF_HELI_POSITION;
	/// <summary>
	/// Whole-second deadline that ends a hover, made by casting Time.time plus the hover length to
	/// int: arriving at 20.4 with a 3-second hover gives 23, so departure waits until Time.time
	/// passes 23, about 2.6 seconds. The move coroutines also keep it as a stamp for their hover
	/// waits.
	/// </summary>
	private int HeliStopTime;
	private float nextHeliTime;
	/// <summary>
	/// Shared loop counter, used by the activation loops and by RotateTowardsPlayer, and zeroed by
	/// Reset.
	/// </summary>
	private int i;
	/// <summary>
	/// Index into HeliSpawn for a wave's first helicopter; helicopter k of a wave flies to
	/// HeliSpawn[randomNumber + k]. It starts at 1, so wave 2 first heads for entries 1 and 2.
	/// </summary>
	private int randomNumber;
	/// <summary>
	/// Wave number printed on the continue panel; starts at 1 and is raised in heliThree.
	/// </summary>
	private int way;
	/// <summary>
	/// Set when a wave's helicopters are switched on, so the activation runs once per wave until
	/// Reset clears it.
	/// </summary>
	private bool isHeliInstantiate;
	/// <summary>
	/// Once set, the wave's move coroutine is started again on every call of that wave's method.
	/// </summary>
	private bool isHeliMove;
	/// <summary>
	/// True while helicopters hover at their points; set on arrival, and cleared by the wait at the
	/// end of each move coroutine.
	/// </summary>
	private bool isHeliStop;
	/// <summary>
	/// Per-wave done flags: isWayPointClear1 starts calling heliTwo from Update and moves turning
	/// and shooting from wave 1 to wave 2, and isWayPointClear4 shows the finish panel.
	/// </summary>
	private bool isWayPointClear1;
	private bool isWayPointClear2;
	private bool isWayPointClear3;
	private bool isWayPointClear4;
	private bool isWayPointClear5;
	/// <summary>
	/// Static and shared with the move coroutines, which set it when helicopters arrive or hover
	/// and clear it while they fly; Update turns and shoots only while it is set.
	/// </summary>
	[System.NonSerialized]
	public static bool isRotateTowardsPlayer;
	/// <summary>
	/// Static; while set, OnGUI draws the continue panel, and that panel's button clears it.
	/// </summary>
	[System.NonSerialized]
	public static bool isNextBox;
	/// <summary>
	/// Lets a wave's completion branch run only once: cleared before the 3-second wait, and set
	/// again by the continue button.
	/// </summary>
	public bool isWayPlus;
	
	/// <summary>
	/// Target points for the helicopters; waves with several helicopters use consecutive entries
	/// starting at randomNumber.
	/// </summary>
	public GameObject[] HeliSpawn;

	/// <summary>
	/// Each array holds one wave's helicopter objects. Wave 1 uses element 0, wave 2 moves elements
	/// 0 and 1, wave 3 moves 0 to 2 and waits for 0 to 7 to go inactive, and wave 4 moves 0 to 4
	/// and waits for 0 to 10.
	/// </summary>
	public GameObject[] wayPoint1;
	public GameObject[] wayPoint2;
	public GameObject[] wayPoint3;
	public GameObject[] wayPoint4;
	public GameObject[] wayPoint5;

	/// <summary>
	/// Origin of the ray cast in Shoot, used for every helicopter that shoots.
	/// </summary>
	public GameObject heliGunPos;
	private Transform Apache;

	public GameObject Player;

	public GameObject rlRocket;
	public GameObject rocket;
	public GameObject apacheRocket4_1;
	public GameObject apacheRocket4_2;
	public GameObject apacheRocket4_3;
	public GameObject apacheRocket4_4;
	public GameObject apacheRocket5_1;
	public GameObject apacheRocket5_2;
	public GameObject apacheRocket5_3;
	public GameObject apacheRocket5_4;
	public GameObject apacheRocket5_5;
	public GameObject prefebRL4_1;
	public GameObject prefebRL4_2;
	public GameObject prefebRL4_3;
	public GameObject prefebRL4_4;
	public GameObject prefebRL5_1;
	public GameObject prefebRL5_2;
	public GameObject prefebRL5_3;
	public GameObject prefebRL5_4;
	public GameObject prefebRL5_5;
	public GameObject heliRocket;
	private bool isRocketInstantiate4_1;
	private bool isRocketInstantiate4_2;
	private bool isRocketInstantiate4_3;
	private bool isRocketInstantiate4_4;
	private bool isRocketInstantiate5_1;
	private bool isRocketInstantiate5_2;
	private bool isRocketInstantiate5_3;
	private bool isRocketInstantiate5_4;
	private bool isRocketInstantiate5_5;
	private bool isRigidBodyAdd;
	private GameObject rocketObject4_1;
	private GameObject rocketObject4_2;
	private GameObject rocketObject4_3;
	private GameObject rocketObject4_4;
	private GameObject rocketObject5_1;
	private GameObject rocketObject5_2;
	private GameObject rocketObject5_3;
	private GameObject rocketObject5_4;
	private GameObject rocketObject5_5;
	public GameObject WayPoint41rocketPostion;
	public GameObject WayPoint42rocketPostion;
	public GameObject WayPoint43rocketPostion;
	public GameObject WayPoint44rocketPostion;
	public GameObject WayPoint51rocketPostion;
	public GameObject WayPoint52rocketPostion;
	public GameObject WayPoint53rocketPostion;
	public GameObject WayPoint54rocketPostion;
	public GameObject WayPoint55rocketPostion;
	
	/// <summary>
	/// RotateTowardsPlayer lets wave-2 helicopters shoot only while this is nonzero; being static,
	/// any code can switch it.
	/// </summary>
	[System.NonSerialized]
	public static int shoot2 = 2;
	[System.NonSerialized]
	public static int shoot3 = 3;
	[System.NonSerialized]
	public static int shoot4 = 5;
	public AudioClip HeliRocketFireSound;
	
	private Texture texBG;
	/// <summary>
	/// Loaded by Start from the Resources asset named texResume and drawn on the continue button.
	/// </summary>
	private Texture texNextLevel;
	private Texture texRestartLevel;

	/// <summary>
	/// Its isPause is set when the continue panel appears and cleared when the player continues.
	/// </summary>
	public PlayerRotation SPlayerRotation;
	public PlayerProperties SPlayerProperties;
	
	/// <summary>
	/// isWayPlus is a public serialized field, so a value saved with the scene replaces the true
	/// set here; the private fields keep these values.
	/// </summary>
	public HeliInstantiate_fitscript()
	{
	instantiateTime = 10;
	NUMBER_OF_HELI_POSITION = 7;
	randomNumber = 1;
	way = 1;
	isWayPlus = true;
	}

	/// <summary>
	/// OnGUI uses customStyles[2] for labels and customStyles[0] for buttons, so the skin needs at
	/// least three custom styles.
	/// </summary>
	public GUISkin mySkin;
	
	/// <summary>
	/// Loads the panel textures by asset name; texBG fills the screen behind both panels.
	/// </summary>
	public virtual void Start()
	{
		texBG = (Texture)Resources.Load("texBG", typeof(Texture));
		texNextLevel = (Texture)Resources.Load("texResume", typeof(Texture));
		texRestartLevel = (Texture)Resources.Load("texRestart", typeof(Texture));
	}
	
	/// <summary>
	/// Runs heliOne every frame, and heliTwo only once wave 1 is clear: both share
	/// isHeliInstantiate, isHeliMove, randomNumber and isHeliStop.
	/// </summary>
	public virtual void Update()
	{
		heliOne();
		if (isWayPointClear1)
			heliTwo();

		// Checked after heliOne and heliTwo, so it sees the flag as the coroutines started this
		// frame left it before their first yield.
		if ((isRotateTowardsPlayer))
		{
			RotateTowardsPlayer();
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = mySkin;

		if (isWayPointClear4)
		{
			// The restart button loads scene index 1 on the frame it is clicked.
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
			GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.04f, Screen.height * 0.583f, Screen.height * 0.096f), "Congratulations", mySkin.customStyles[2]);
			GUI.Label(new Rect(Screen.width * 0.16f, Screen.height * 0.2f, Screen.height * 0.583f, Screen.height * 0.096f), "All Wave Points Clear", mySkin.customStyles[2]);
			GUI.Label(new Rect(Screen.width * 0.23f, Screen.height * 0.3f, Screen.height * 0.583f, Screen.height * 0.096f), "Press to Restart", mySkin.customStyles[2]);
			
			if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.5f, Screen.height * 0.15f, Screen.height * 0.196f), texRestartLevel, mySkin.customStyles[0]))
				Application.LoadLevel(1);
		}
		
		// Can be drawn on top of the finish panel if both flags are set, since the two checks are
		// separate.
		if (isNextBox)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
			GUI.Label(new Rect(Screen.width * 0.38f, Screen.height * 0.02f, Screen.height * 0.583f, Screen.height * 0.096f), "Wave " + way, mySkin.customStyles[2]);
			GUI.Label(new Rect(Screen.width * 0.22f, Screen.height * 0.15f, Screen.height * 0.583f, Screen.height * 0.096f), "Press to Continue", mySkin.customStyles[2]);
			
			// The clicked frame unpauses the player and calls Reset; because instantiateTime goes
			// back to 10, below the current Time.time, the next wave's helicopters switch on at
			// their method's next call.
			if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.4f, Screen.height * 0.18f, Screen.height * 0.236f), texNextLevel, mySkin.customStyles[0]))
			{
				isNextBox = false;
				isWayPlus = true;
				SPlayerRotation.isPause = false;
				Reset();
			}
		}
	}

	public virtual void Shoot()
	{
		// Aims from the gun toward the main camera's position, not the Player object, so the ray
		// targets the viewpoint.
		Vector3 fwd = Camera.mainCamera.transform.position - heliGunPos.transform.position;
		// No distance limit: the first collider on the line is hit, so anything between gun and
		// camera stops the shot.
		if (Physics.Raycast(heliGunPos.transform.position, fwd, out hit))
		{
			if ((hit.collider.tag == "Player") || hit.collider.tag == "Untagged")
			{
				// The method runs every frame while helicopters face the player; scaled by the
				// frame's time, each shooting helicopter costs 7.8 health per second.
				// Any untagged collider in the line also counts as a hit.
				GameController.playerHealth -= 7.8f * Time.deltaTime;
			}
			
			// Debug drawing in the editor only: a red line from this component's object to the
			// hit, and a green ray showing its reflection about the surface normal.
			var incoming = hit.point - transform.position;
			var reflection = Vector3.Reflect(incoming, hit.normal);
			Debug.DrawLine(transform.position, hit.point, Color.red);
			Debug.DrawRay(hit.point, reflection, Color.green);
		}
		
	}

	/// <summary>
	/// Clears the shared wave state but leaves the clear flags, way and the helicopters' positions
	/// alone, so the choice of wave stays as it was.
	/// </summary>
	public virtual void Reset()
	{
		HeliStopTime= 0;
		nextHeliTime = 0;
		instantiateTime = 10;
		isHeliInstantiate = false;
		isHeliMove =false;
		isHeliStop = false;
		randomNumber = 1;
		i = 0;
	}

	/// <summary>
	/// Switches on wave 1's single helicopter once Time.time passes instantiateTime.
	/// </summary>
	public virtual void heliOne()
	{
		if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			wayPoint1[0].gameObject.SetActive(true);
			// A missing SoundOn key reads as an empty string, so sound stays on unless the value
			// is exactly False.
			if(PlayerPrefs.GetString("SoundOn") == "False")
				((AudioSource) wayPoint1[0].GetComponent( typeof(AudioSource) )).enabled = false;
			isHeliMove =true;
		}
		
		if (isHeliMove && wayPoint1[0].gameObject.activeSelf)
		{
			// A new coroutine is started every frame while isHeliMove holds. The part of
			// heliOneMove before its first yield runs at once, so each frame moves the helicopter
			// by Time.deltaTime * 100, about 100 units per second. Each started run that reaches
			// WaitForSeconds later clears isHeliStop, unless a later stop has begun.
			StartCoroutine_Auto(heliOneMove());
		}
	}

	/// <summary>
	/// Switches on every helicopter in wayPoint2, though heliTwoMove moves only the first two;
	/// unlike heliOne, it keeps starting the move coroutine whether or not they are active.
	/// </summary>
	public virtual void heliTwo()
	{
		if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			
			for ( i=0; i< wayPoint2.Length; i++)
			{
				wayPoint2[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")
					((AudioSource) wayPoint2[i].GetComponent( typeof(AudioSource) )).enabled = false;
			}
			isHeliMove =true;
		}
		
		if (isHeliMove)
		{
			StartCoroutine_Auto(heliTwoMove());
		}
	}

	/// <summary>
	/// As a coroutine, all code before the yield runs at the moment it is started. Indexing up to
	/// wayPoint3[7] needs at least eight elements.
	/// </summary>
	public virtual System.Collections.IEnumerator heliThree()
	{
		if (isWayPointClear3)
			yield break;
		
		if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			for ( i=0; i< wayPoint3.Length; i++)
			{
				wayPoint3[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")
					((AudioSource) wayPoint3[i].GetComponent( typeof(AudioSource) )).enabled = false;
			}
			isHeliMove =true;
		}
		
		if (isHeliMove)
		{
			StartCoroutine_Auto(heliThreeMove());
		}

		// True only once all eight helicopters are inactive after activation and the branch has
		// not yet run; then, after 3 seconds, it marks the wave clear, raises way and pauses
		// behind the continue panel.
		if (!wayPoint3[0].gameObject.activeSelf && !wayPoint3[1].gameObject.activeSelf && !wayPoint3[2].gameObject.activeSelf && isHeliInstantiate &&
		    !wayPoint3[3].gameObject.activeSelf && isHeliInstantiate && !wayPoint3[4].gameObject.activeSelf && isHeliInstantiate &&
		   !wayPoint3[5].gameObject.activeSelf && isHeliInstantiate && !wayPoint3[6].gameObject.activeSelf && isHeliInstantiate &&
		    !wayPoint3[7].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
		{
			isWayPlus = false;
			yield return new WaitForSeconds(3);
			isWayPointClear3 = true;
			way++;
			isNextBox = true;
			SPlayerRotation.isPause = true;
		}
	}

	/// <summary>
	/// Same pattern as heliThree with eleven helicopters; needs wayPoint4 to have at least 11
	/// elements.
	/// </summary>
	public virtual System.Collections.IEnumerator heliFour()
	{
		if (isWayPointClear4)
			yield break;
		
		if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			for ( i=0; i< wayPoint4.Length; i++)
			{
				wayPoint4[i].gameObject.SetActive(true);
				if(PlayerPrefs.GetString("SoundOn") == "False")
					((AudioSource) wayPoint4[i].GetComponent( typeof(AudioSource) )).enabled = false;
			}
			isHeliMove =true;
		}
		
		if (isHeliMove)
		{
			StartCoroutine_Auto(heliFourMove());
		}

		if (!wayPoint4[0].gameObject.activeSelf && !wayPoint4[1].gameObject.activeSelf && !wayPoint4[2].gameObject.activeSelf &&
		    !wayPoint4[3].gameObject.activeSelf && !wayPoint4[4].gameObject.activeSelf && !wayPoint4[5].gameObject.activeSelf &&
		    !wayPoint4[6].gameObject.activeSelf && !wayPoint4[7].gameObject.activeSelf && !wayPoint4[8].gameObject.activeSelf &&
		    !wayPoint4[9].gameObject.activeSelf && !wayPoint4[10].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
		{
			isWayPlus = false;
			// Three seconds after the last helicopter is gone, isWayPointClear4 brings up the
			// finish panel in OnGUI and the continue panel is hidden.
			yield return new WaitForSeconds(3);
			isWayPointClear4 = true;
			isNextBox = false;
		}
	}

	/// <summary>
	/// Turns each helicopter of the current wave a little toward the player each frame, and lets
	/// active ones shoot.
	/// </summary>
	public virtual void RotateTowardsPlayer()
	{
		Vector3 targetDir;
		float step;
		Vector3 newDir;
		
		if (!isWayPointClear1)
		{
			targetDir = Player.gameObject.transform.position - wayPoint1[0].transform.position;
			// RotateTowards turns by at most 2 radians per second, and the 0 magnitude step keeps
			// the forward vector's length. Example: at 60 frames a second, each frame turns about
			// 0.033 radians.
			step = 2 * Time.deltaTime;
			newDir = Vector3.RotateTowards(wayPoint1[0].transform.forward, targetDir, step, 0);
			wayPoint1[0].transform.rotation = Quaternion.LookRotation(newDir);
			// Only a helicopter that is up shoots, here and below.
			if (wayPoint1[0].activeSelf)
				Shoot();
		}
		
		// Wave 2 turns every element of wayPoint2, not only the two that move.
		if (isWayPointClear1 && !isWayPointClear2)
		{
			for ( i=0; i< wayPoint2.Length; i++)
			{
				targetDir = Player.gameObject.transform.position - wayPoint2[i].transform.position;
				step = 2 * Time.deltaTime;
				newDir = Vector3.RotateTowards(wayPoint2[i].transform.forward, targetDir, step, 0);
				wayPoint2[i].transform.rotation = Quaternion.LookRotation(newDir);
				// Each call applies damage once, so health drains faster the more helicopters
				// shoot in the same frame.
				if (shoot2 != 0 && wayPoint2[i].activeSelf)
					Shoot();
			}
		}
	}

	
	/// <summary>
	/// The helicopter flies at 100 units per second to HeliSpawn[randomNumber]. On arrival it picks
	/// a new index over the whole HeliSpawn range and holds until HeliStopTime. Then it flies to
	/// the new point and, on arrival there, waits 2 seconds before flying on.
	/// </summary>
	public virtual System.Collections.IEnumerator heliOneMove ()
	{
		if(!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			HeliMainWingRL.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 100);
		}
		// Vector3 equality in Unity allows a tiny tolerance, and MoveTowards ends exactly on its
		// target, so this becomes true on the frame the helicopter arrives.
		if (!isHeliStop && wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position)
		{
			isRotateTowardsPlayer = true;
			// The upper bound is exclusive, so every HeliSpawn index can be picked, including the
			// one just reached.
			randomNumber = UnityEngine.Random.Range(0, HeliSpawn.Length);
			isHeliStop = true;
			// Example: arriving at Time.time 12.7 gives (int)15.7 = 15, so the hover lasts about
			// 2.3 seconds, not 3.
			HeliStopTime = (int) (Time.time + 3);
		}

		// Also runs during the final hover after the helicopter has arrived; MoveTowards then
		// leaves it where it is.
		if (!(Time.time <= HeliStopTime) && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			
			wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 100);
		}

		if (wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && isHeliStop)
		{
			// The helicopter faces and fires at the player while hovering, then after 2 seconds
			// isHeliStop clears and it flies to the next spawn point. A wait left over from an
			// earlier stop leaves a later stop alone.
			isRotateTowardsPlayer = true;
			int stopTime = HeliStopTime;
			yield return new WaitForSeconds(2);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}

	/// <summary>
	/// Same cycle as heliOneMove for two helicopters, at 25 units per second, with 5-second holds;
	/// the stop begins only when both have arrived.
	/// </summary>
	public virtual System.Collections.IEnumerator heliTwoMove ()
	{
		if(!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			// The second helicopter targets the next entry; with randomNumber from 0 to 4,
			// HeliSpawn needs at least six entries.
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint2[1]);
			
			wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			
			wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint2[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
		}
		if (!isHeliStop && wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
			wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position)
		{
			isRotateTowardsPlayer = true;
			// Range(0, 5) yields 0 to 4, so the second helicopter's index goes up to 5.
			randomNumber = UnityEngine.Random.Range(0, 5);
			isHeliStop = true;
			HeliStopTime = (int) (Time.time + 5);
		}
		
		// Both helicopters leave together once the whole-second deadline has passed.
		if (!(Time.time <= HeliStopTime) && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint2[1]);
			wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint2[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
		}
		
		// Both must sit on their points for the 5-second wait to start; until then, isHeliStop
		// keeps them from picking new points.
		if (wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
			wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position && isHeliStop)
		{
			isRotateTowardsPlayer = true;
			int stopTime = HeliStopTime;
			yield return new WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}

	/// <summary>
	/// Three-helicopter version of the same cycle; it stops as soon as wave 3 is marked clear.
	/// </summary>
	public virtual System.Collections.IEnumerator heliThreeMove ()
	{
		if (isWayPointClear3)
			yield break;
		
		if(!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint3[1]);
			wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2], wayPoint3[2]);
			wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[2].gameObject.transform.position, HeliSpawn[randomNumber+2].transform.position, Time.deltaTime * 25);
		}
		if (!isHeliStop && wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
		    wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
		    wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position)
		{
			isRotateTowardsPlayer = true;
			// Indices run from 0 to 5, plus up to 2 for the third helicopter, so HeliSpawn needs
			// at least eight entries.
			randomNumber = UnityEngine.Random.Range(0, 6);
			isHeliStop = true;
			HeliStopTime = (int) (Time.time + 5);
		}
		
		if (!(Time.time <= HeliStopTime) && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint3[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2], wayPoint3[2]);

			wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
			wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint3[2].gameObject.transform.position, HeliSpawn[randomNumber+2].transform.position, Time.deltaTime * 25);
		}
		
		// Only wayPoint3 elements 0 to 2 move; the other wave-3 helicopters switched on by
		// heliThree keep their positions.
		if (wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
		    wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
		    wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position && isHeliStop)
		{
			isRotateTowardsPlayer = true;
			int stopTime = HeliStopTime;
			yield return new WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}

	/// <summary>
	/// Five-helicopter version of the cycle; it stops once isWayPointClear4 is set.
	/// </summary>
	public virtual System.Collections.IEnumerator heliFourMove ()
	{
		if (isWayPointClear4)
			yield break;
		
		if(!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint4[1]);
			wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2], wayPoint4[2]);
			wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[2].gameObject.transform.position, HeliSpawn[randomNumber+2].transform.position, Time.deltaTime * 25);

			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3], wayPoint4[3]);
			wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[3].gameObject.transform.position, HeliSpawn[randomNumber+3].transform.position, Time.deltaTime * 25);

			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4], wayPoint4[4]);
			wayPoint4[4].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[4].gameObject.transform.position, HeliSpawn[randomNumber+4].transform.position, Time.deltaTime * 25);
		}
		if (!isHeliStop && wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
		    wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
		    wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position &&
		    wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position &&
		    wayPoint4[4].gameObject.transform.position == HeliSpawn[randomNumber+4].transform.position )
		{
			isRotateTowardsPlayer = true;
			// With offsets up to 4, the highest index is 9, so HeliSpawn needs at least ten
			// entries.
			randomNumber = UnityEngine.Random.Range(0, 6);
			isHeliStop = true;
			HeliStopTime = (int) (Time.time + 5);
		}
		
		if (!(Time.time <= HeliStopTime) && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+1], wayPoint4[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+2], wayPoint4[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+3], wayPoint4[3]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber+4], wayPoint4[4]);

			wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25);
			wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[1].gameObject.transform.position, HeliSpawn[randomNumber+1].transform.position, Time.deltaTime * 25);
			wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[2].gameObject.transform.position, HeliSpawn[randomNumber+2].transform.position, Time.deltaTime * 25);
			wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[3].gameObject.transform.position, HeliSpawn[randomNumber+3].transform.position, Time.deltaTime * 25);
			wayPoint4[4].gameObject.transform.position = Vector3.MoveTowards
				(wayPoint4[4].gameObject.transform.position, HeliSpawn[randomNumber+4].transform.position, Time.deltaTime * 25);
		}
		
		// All five must arrive before the 5-second wait that ends the hover begins.
		if (wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position &&
		    wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber+1].transform.position &&
		    wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber+2].transform.position &&
		    wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber+3].transform.position &&
		    wayPoint4[4].gameObject.transform.position == HeliSpawn[randomNumber+4].transform.position &&
		    isHeliStop)
		{
			isRotateTowardsPlayer = true;
			int stopTime = HeliStopTime;
			yield return new WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}
	
	// -------------------------------------
	// Optional Main function
	
	public virtual void Main()
	{
		
	}
}
