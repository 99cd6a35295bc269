/// <summary>
/// Runs waves of enemy helicopters as a Unity component. The wave methods spawn a wave by
/// activating its wayPoint objects once game time passes instantiateTime. They then start a move
/// coroutine that flies the helicopters between entries of HeliSpawn. The coroutines and Update
/// share flags: isRotateTowardsPlayer is on while a wave hovers, and that is when Update aims the
/// helicopters at Player and damages through Shoot. When heliThree finds its wave's checked objects
/// all inactive, it raises isNextBox and pauses player rotation. OnGUI then shows a continue button
/// whose press calls Reset so the next wave can spawn, and heliFour's clear raises the final
/// restart screen.
/// </summary>
[System.Serializable]
public class jetsInstantiate_fitscript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Game time in seconds, compared with Time.time, after which a wave's spawn block may run;
	/// with 2, no wave appears in the first two seconds of play.
	/// </summary>
	private int instantiateTime = 2;
	
	private int NUMBER_OF_HELI_POSITION = 7;
	
	/// <summary>
	/// Whole-second game time when a hovering wave leaves its points, set as (int)(Time.time +
	/// delay); at Time.time 10.7 with a delay of 3 it becomes 13, so the hover lasts 2.3 seconds
	/// rather than 3.
	/// </summary>
	private int HeliStopTime;
	
	private float nextHeliTime;
	
	private int i;
	
	/// <summary>
	/// Base index into HeliSpawn for the current targets; later waves add offsets to it, so with
	/// wave 4 drawing up to 5 and adding up to 4, HeliSpawn needs at least ten entries.
	/// </summary>
	private int randomNumber = 1;
	
	/// <summary>
	/// Static, so one value is shared by every instance; RotateTowardsPlayer lets wave 2 shoot only
	/// while shoot2 is nonzero.
	/// </summary>
	[System.NonSerialized]
	[UnityEngine.HideInInspector]
	public static int shoot2 = 2;
	
	[System.NonSerialized]
	[UnityEngine.HideInInspector]
	public static int shoot3 = 3;
	
	[System.NonSerialized]
	[UnityEngine.HideInInspector]
	public static int shoot4 = 5;
	
	/// <summary>
	/// Wave number shown as "Wave " + way on the continue screen; heliThree raises it by one when
	/// its wave clears, and Reset leaves it alone.
	/// </summary>
	private int way = 1;
	
	/// <summary>
	/// Set by whichever spawn block runs first and read by all wave methods, so only one wave's
	/// objects are activated until Reset clears it; heliThree and heliFour also require it before
	/// treating a wave as cleared, so objects that were never spawned do not count.
	/// </summary>
	private bool isHeliInstantiate = false;
	
	/// <summary>
	/// Set together with the spawn and cleared only by Reset; while true, the wave methods start
	/// their move coroutine every frame.
	/// </summary>
	private bool isHeliMove = false;
	
	/// <summary>
	/// False while a wave flies to its targets, true from the moment the next targets are drawn
	/// until the post-arrival wait ends; the move coroutines use it to choose which of their steps
	/// run.
	/// </summary>
	private bool isHeliStop = false;
	
	/// <summary>
	/// Per-wave cleared flags: Update gates heliTwo and RotateTowardsPlayer on the first two,
	/// heliThree and heliFour set the third and fourth, and the fourth also draws the final screen
	/// in OnGUI.
	/// </summary>
	private bool isWayPointClear1 = false;
	
	private bool isWayPointClear2 = false;
	
	private bool isWayPointClear3 = false;
	
	private bool isWayPointClear4 = false;
	
	private bool isWayPointClear5 = false;
	
	/// <summary>
	/// Static, so shared with other instances and classes; the move coroutines set it true while a
	/// wave is at its targets and false while it flies, so Update aims and shoots only during
	/// hovers.
	/// </summary>
	[System.NonSerialized]
	public static bool isRotateTowardsPlayer = false;
	
	/// <summary>
	/// Static flag that draws the continue screen in OnGUI; heliThree sets it on a cleared wave and
	/// the continue button clears it.
	/// </summary>
	[System.NonSerialized]
	public static bool isNextBox = false;
	
	/// <summary>
	/// Latch that lets only one of the many per-frame heliThree or heliFour calls enter the cleared
	/// branch; that branch clears it and the continue button sets it again.
	/// </summary>
	public bool isWayPlus = true;
	
	public UnityEngine.Transform heli;
	
	/// <summary>
	/// Points the helicopters fly between, indexed from randomNumber plus a fixed offset per
	/// helicopter.
	/// </summary>
	public UnityEngine.GameObject[] HeliSpawn;
	
	public UnityEngine.Transform[] heliStartPosition;
	
	/// <summary>
	/// Result of the latest Shoot raycast; each call overwrites it.
	/// </summary>
	public UnityEngine.RaycastHit hit;
	
	/// <summary>
	/// Helicopters of each wave: wave 1 uses only element 0, wave 2 moves elements 0 and 1, wave 3
	/// moves 0 to 2 but tests 0 to 7 for clearing, and wave 4 moves 0 to 4 but tests 0 to 10.
	/// </summary>
	public UnityEngine.GameObject[] wayPoint1;
	
	public UnityEngine.GameObject[] wayPoint2;
	
	public UnityEngine.GameObject[] wayPoint3;
	
	public UnityEngine.GameObject[] wayPoint4;
	
	public UnityEngine.GameObject[] wayPoint5;
	
	/// <summary>
	/// Origin of every Shoot raycast, whichever helicopter triggers it.
	/// </summary>
	public UnityEngine.GameObject heliGunPos;
	
	private UnityEngine.Transform Apache;
	
	public UnityEngine.GameObject Player;
	
	public UnityEngine.GameObject rlRocket;
	
	public UnityEngine.GameObject rocket;
	
	public UnityEngine.GameObject apacheRocket4_1;
	
	public UnityEngine.GameObject apacheRocket4_2;
	
	public UnityEngine.GameObject apacheRocket4_3;
	
	public UnityEngine.GameObject apacheRocket4_4;
	
	public UnityEngine.GameObject apacheRocket5_1;
	
	public UnityEngine.GameObject apacheRocket5_2;
	
	public UnityEngine.GameObject apacheRocket5_3;
	
	public UnityEngine.GameObject apacheRocket5_4;
	
	public UnityEngine.GameObject apacheRocket5_5;
	
	public UnityEngine.GameObject prefebRL4_1;
	
	public UnityEngine.GameObject prefebRL4_2;
	
	public UnityEngine.GameObject prefebRL4_3;
	
	public UnityEngine.GameObject prefebRL4_4;
	
	public UnityEngine.GameObject prefebRL5_1;
	
	public UnityEngine.GameObject prefebRL5_2;
	
	public UnityEngine.GameObject prefebRL5_3;
	
	public UnityEngine.GameObject prefebRL5_4;
	
	public UnityEngine.GameObject prefebRL5_5;
	
	public UnityEngine.GameObject heliRocket;
	
	private bool isRocketInstantiate4_1 = false;
	
	private bool isRocketInstantiate4_2 = false;
	
	private bool isRocketInstantiate4_3 = false;
	
	private bool isRocketInstantiate4_4 = false;
	
	private bool isRocketInstantiate5_1 = false;
	
	private bool isRocketInstantiate5_2 = false;
	
	private bool isRocketInstantiate5_3 = false;
	
	private bool isRocketInstantiate5_4 = false;
	
	private bool isRocketInstantiate5_5 = false;
	
	private bool isRigidBodyAdd = false;
	
	private UnityEngine.GameObject rocketObject4_1;
	
	private UnityEngine.GameObject rocketObject4_2;
	
	private UnityEngine.GameObject rocketObject4_3;
	
	private UnityEngine.GameObject rocketObject4_4;
	
	private UnityEngine.GameObject rocketObject5_1;
	
	private UnityEngine.GameObject rocketObject5_2;
	
	private UnityEngine.GameObject rocketObject5_3;
	
	private UnityEngine.GameObject rocketObject5_4;
	
	private UnityEngine.GameObject rocketObject5_5;
	
	public UnityEngine.GameObject WayPoint41rocketPostion;
	
	public UnityEngine.GameObject WayPoint42rocketPostion;
	
	public UnityEngine.GameObject WayPoint43rocketPostion;
	
	public UnityEngine.GameObject WayPoint44rocketPostion;
	
	public UnityEngine.GameObject WayPoint51rocketPostion;
	
	public UnityEngine.GameObject WayPoint52rocketPostion;
	
	public UnityEngine.GameObject WayPoint53rocketPostion;
	
	public UnityEngine.GameObject WayPoint54rocketPostion;
	
	public UnityEngine.GameObject WayPoint55rocketPostion;
	
	public UnityEngine.AudioClip HeliRocketFireSound;
	
	/// <summary>
	/// Loaded by name in Start and drawn by OnGUI on both screens.
	/// </summary>
	private UnityEngine.Texture texBG;
	
	private UnityEngine.Texture texNextLevel;
	
	private UnityEngine.Texture texRestartLevel;
	
	/// <summary>
	/// Its isPause is set when heliThree clears a wave and cleared by the continue button.
	/// </summary>
	public PlayerRotation SPlayerRotation;
	
	public PlayerProperties SPlayerProperties;
	
	/// <summary>
	/// OnGUI reads customStyles[0] for buttons and customStyles[2] for labels, so the skin needs at
	/// least three custom styles.
	/// </summary>
	public UnityEngine.GUISkin mySkin;
	
	/// <summary>
	/// Resources.Load looks each name up in the project's Resources folders; the continue button
	/// shows the texture named texResume.
	/// </summary>
	public virtual void  Start ()
	{
		texBG = (UnityEngine.Texture) UnityEngine.Resources.Load("texBG", typeof(UnityEngine.Texture));
		texNextLevel = (UnityEngine.Texture) UnityEngine.Resources.Load("texResume", typeof(UnityEngine.Texture));
		texRestartLevel = (UnityEngine.Texture) UnityEngine.Resources.Load("texRestart", typeof(UnityEngine.Texture));
	}
	
	public virtual void  Update ()
	{
		// heliOne and heliTwo test and set the shared isHeliInstantiate flag and move state, so
		// heliTwo runs only once wave 1 is clear.
		heliOne();
		if (isWayPointClear1)
			heliTwo();
		
		if (isRotateTowardsPlayer)
			RotateTowardsPlayer();
		
	}
	
	/// <summary>
	/// Runs for each GUI event, possibly several times a frame; the two screens are separate
	/// checks, so with both flags up both are drawn, the continue screen last and therefore on top.
	/// </summary>
	public virtual void  OnGUI ()
	{
		UnityEngine.GUI.skin = mySkin;
		
		if (isWayPointClear4)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), texBG);
			
			// Each Rect takes x and y as fractions of screen width and height but its size from
			// the height alone; on 1920 by 1080 this label sits at (480, 43.2) with size 629.64 by
			// 103.68.
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.25F), (UnityEngine.Screen.height * 0.04F), (UnityEngine.Screen.height * 0.583F), (UnityEngine.Screen.height * 0.096F)), "Congratulations", mySkin.customStyles[2]);
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.16F), (UnityEngine.Screen.height * 0.2F), (UnityEngine.Screen.height * 0.583F), (UnityEngine.Screen.height * 0.096F)), "All Wave Points Clear", mySkin.customStyles[2]);
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.23F), (UnityEngine.Screen.height * 0.3F), (UnityEngine.Screen.height * 0.583F), (UnityEngine.Screen.height * 0.096F)), "Press to Restart", mySkin.customStyles[2]);
			
			// LoadLevel(1) loads the scene at build index 1; instance fields start fresh with the
			// new scene, but the static flags of this class keep their values.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width * 0.46F), (UnityEngine.Screen.height * 0.5F), (UnityEngine.Screen.height * 0.15F), (UnityEngine.Screen.height * 0.196F)), texRestartLevel, mySkin.customStyles[0]))
				UnityEngine.Application.LoadLevel(1);
		}
		
		if (isNextBox)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), texBG);
			
			// way has already been raised by heliThree by the time this screen appears.
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.38F), (UnityEngine.Screen.height * 0.02F), (UnityEngine.Screen.height * 0.583F), (UnityEngine.Screen.height * 0.096F)), "Wave " + way, mySkin.customStyles[2]);
			UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width * 0.22F), (UnityEngine.Screen.height * 0.15F), (UnityEngine.Screen.height * 0.583F), (UnityEngine.Screen.height * 0.096F)), "Press to Continue", mySkin.customStyles[2]);
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect((UnityEngine.Screen.width * 0.46F), (UnityEngine.Screen.height * 0.4F), (UnityEngine.Screen.height * 0.18F), (UnityEngine.Screen.height * 0.236F)), texNextLevel, mySkin.customStyles[0]))
			{
				// Continue hides the screen, reopens the clear latch, unpauses player rotation and
				// calls Reset, which clears isHeliInstantiate so the next wave's spawn block can
				// run on a later Update.
				isNextBox = false;
				isWayPlus = true;
				SPlayerRotation.isPause = false;
				this.Reset();
			}
		}
	}
	
	/// <summary>
	/// Casts a ray of unlimited length from heliGunPos toward the main camera and reacts to the
	/// first collider it meets, so an object between gun and camera takes the hit instead of the
	/// player.
	/// </summary>
	public virtual void  Shoot ()
	{
		UnityEngine.Vector3 fwd = UnityEngine.Camera.mainCamera.transform.position - heliGunPos.transform.position;
		if (UnityEngine.Physics.Raycast(heliGunPos.transform.position, fwd, out hit))
		{
			// Only colliders tagged Player or Untagged cost health; at 60 per second, half a
			// second of hits removes 30.
			if (hit.collider.tag == "Player" || hit.collider.tag == "Untagged")
				GameController.playerHealth -= 60 * UnityEngine.Time.deltaTime;
			
			// The incoming vector is measured from this component's own transform; the red line
			// and green reflected ray are Debug drawings seen only in editor views and change no
			// game state.
			UnityEngine.Vector3 incomingVec = hit.point - this.transform.position;
			UnityEngine.Vector3 reflectVec = UnityEngine.Vector3.Reflect(incomingVec, hit.normal);
			
			UnityEngine.Debug.DrawLine(this.transform.position, hit.point, UnityEngine.Color.red);
			UnityEngine.Debug.DrawRay(hit.point, reflectVec, UnityEngine.Color.green);
		}
	}
	
	/// <summary>
	/// Returns the per-wave spawn and flight state to its starting values. Because Time.time is
	/// long past instantiateTime by then, the next wave spawns on the next frame. Wave counter,
	/// cleared flags and isWayPlus are left to the callers.
	/// </summary>
	public virtual void  Reset ()
	{
		HeliStopTime = 0;
		nextHeliTime = 0;
		instantiateTime = 2;
		isHeliInstantiate = false;
		isHeliMove = false;
		isHeliStop = false;
		randomNumber = 1;
		i = 0;
	}
	
	/// <summary>
	/// Spawns wave 1 by activating wayPoint1[0] and then steps its flight each frame, but only
	/// while that object is still active.
	/// </summary>
	public virtual void  heliOne ()
	{
		if (UnityEngine.Time.time > instantiateTime && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			
			wayPoint1[0].gameObject.SetActive(true);
			
			// Sound is muted only when the stored preference equals the exact string "False"; any
			// other value keeps it on.
			if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
				((UnityEngine.AudioSource) wayPoint1[0].GetComponent(typeof(UnityEngine.AudioSource))).enabled = false;
			
			isHeliMove = true;
		}
		
		if (isHeliMove && wayPoint1[0].gameObject.activeSelf)
			StartCoroutine(heliOneMove());
	}
	
	/// <summary>
	/// Activates every wave-2 helicopter in one pass with the same sound rule, then starts
	/// heliTwoMove each frame; unlike heliOne it does not check whether its helicopters are still
	/// active.
	/// </summary>
	public virtual void  heliTwo ()
	{
		if (UnityEngine.Time.time > instantiateTime && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			
			for (int i = 0; i < wayPoint2.Length; i++)
			{
				wayPoint2[i].gameObject.SetActive(true);
				
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
					((UnityEngine.AudioSource) wayPoint2[i].GetComponent(typeof(UnityEngine.AudioSource))).enabled = false;
			}
			isHeliMove = true;
		}
		
		if (isHeliMove)
			StartCoroutine(heliTwoMove());
	}
	
	/// <summary>
	/// Coroutine form of the wave-3 step: each call spawns if needed, steps the flight and tests
	/// for the clear, and ends at once after wave 3 is cleared.
	/// </summary>
	public virtual System.Collections.IEnumerator heliThree ()
	{
		if (isWayPointClear3)
			yield break;
		
		if (UnityEngine.Time.time > instantiateTime && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			
			for (int i = 0; i < wayPoint3.Length; i++)
			{
				wayPoint3[i].gameObject.SetActive(true);
				
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
					((UnityEngine.AudioSource) wayPoint3[i].GetComponent(typeof(UnityEngine.AudioSource))).enabled = false;
			}
			isHeliMove = true;
		}
		
		if (isHeliMove)
			StartCoroutine(heliThreeMove());
		
		// Cleared when elements 0 to 7 are all inactive, so wayPoint3 needs at least eight
		// entries; the repeated isHeliInstantiate terms all test the same flag.
		if (!wayPoint3[0].gameObject.activeSelf && !wayPoint3[1].gameObject.activeSelf
			&& !wayPoint3[2].gameObject.activeSelf && isHeliInstantiate && !wayPoint3[3].gameObject.activeSelf
			&& isHeliInstantiate && !wayPoint3[4].gameObject.activeSelf && isHeliInstantiate
				&& !wayPoint3[5].gameObject.activeSelf && isHeliInstantiate && !wayPoint3[6].gameObject.activeSelf
				&& isHeliInstantiate && !wayPoint3[7].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
		{
			// Cleared before the wait so calls in the next three seconds skip this branch;
			// otherwise each frame would add another waiting coroutine and raise way several
			// times.
			isWayPlus = false;
			
			// After three seconds the wave is marked clear, the counter rises, the continue screen
			// shows and player rotation pauses until Continue is pressed.
			yield return new UnityEngine.WaitForSeconds(3);
			
			isWayPointClear3 = true;
			way++;
			isNextBox = true;
			
			SPlayerRotation.isPause = true;
		}
	}
	
	/// <summary>
	/// Wave-4 step with the same spawn, flight and clear pattern as heliThree; its clear sets
	/// isWayPointClear4, which makes OnGUI draw the final screen, and hides the continue screen.
	/// </summary>
	public virtual System.Collections.IEnumerator heliFour ()
	{
		if (isWayPointClear4)
			yield break;
		
		if (UnityEngine.Time.time > instantiateTime && !isHeliInstantiate)
		{
			isHeliInstantiate = true;
			
			for (int i = 0; i < wayPoint4.Length; i++)
			{
				wayPoint4[i].gameObject.SetActive(true);
				
				if (UnityEngine.PlayerPrefs.GetString("SoundOn") == "False")
					((UnityEngine.AudioSource) wayPoint4[i].GetComponent(typeof(UnityEngine.AudioSource))).enabled = false;
			}
			isHeliMove = true;
		}
		
		if (isHeliMove)
			StartCoroutine(heliFourMove());
		
		// Cleared only when elements 0 to 10 are all inactive, so wayPoint4 needs at least eleven
		// entries.
		if (!wayPoint4[0].gameObject.activeSelf && !wayPoint4[1].gameObject.activeSelf
			&& !wayPoint4[2].gameObject.activeSelf && !wayPoint4[3].gameObject.activeSelf
			&& !wayPoint4[4].gameObject.activeSelf && !wayPoint4[5].gameObject.activeSelf
			&& !wayPoint4[6].gameObject.activeSelf && !wayPoint4[7].gameObject.activeSelf
			&& !wayPoint4[8].gameObject.activeSelf && !wayPoint4[9].gameObject.activeSelf
			&& !wayPoint4[10].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
		{
			isWayPlus = false;
			
			yield return new UnityEngine.WaitForSeconds(3);
			
			isWayPointClear4 = true;
			
			isNextBox = false;
		}
	}
	
	/// <summary>
	/// Turns each helicopter of the current wave a bounded step toward the player and fires Shoot
	/// for each active one; the cleared flags decide which wave that is.
	/// </summary>
	public virtual void  RotateTowardsPlayer ()
	{
		//wave1
		if (!isWayPointClear1)
		{
			UnityEngine.Vector3 targetDir = Player.gameObject.transform.position - wayPoint1[0].transform.position;
			
			// The step is the largest turn in radians this frame, so a helicopter turns at most 2
			// radians per second, about 0.033 radians a frame at 60 frames per second; the zero
			// magnitude change keeps newDir the length of forward.
			float step = 2 * UnityEngine.Time.deltaTime;
			
			UnityEngine.Vector3 newDir = UnityEngine.Vector3.RotateTowards(wayPoint1[0].transform.forward, targetDir, step, 0);
			
			wayPoint1[0].transform.rotation = UnityEngine.Quaternion.LookRotation(newDir);
			
			// Shoot runs every frame while the helicopter aims; scaled by the frame's time, a hit
			// costs 60 health per second at any frame rate. Only a helicopter that is up shoots,
			// here and below.
			if (wayPoint1[0].activeSelf)
				Shoot();
		}
		
		if (isWayPointClear1 && !isWayPointClear2)
		{
			// Every element of wayPoint2 turns, but all shots start at heliGunPos, so with both
			// wave-2 helicopters active two raycasts run per frame and a double hit costs 120
			// health per second.
			for (int i = 0; i < wayPoint2.Length; i++)
			{
				UnityEngine.Vector3 targetDir = Player.gameObject.transform.position - wayPoint2[i].transform.position;
				
				float step = 2 * UnityEngine.Time.deltaTime;
				
				UnityEngine.Vector3 newDir = UnityEngine.Vector3.RotateTowards(wayPoint2[i].transform.forward, targetDir, step, 0);
				
				wayPoint2[i].transform.rotation = UnityEngine.Quaternion.LookRotation(newDir);
				
				if (shoot2 != 0 && wayPoint2[i].activeSelf)
					Shoot();
			}
		}
	}
	
	/// <summary>
	/// One frame of wave 1's flight, run up to its yield as soon as StartCoroutine is called. It
	/// flies to HeliSpawn[randomNumber] at 150 units per second and on arrival draws the next
	/// point. It hovers until HeliStopTime, then flies there with isHeliStop still set, and waits
	/// two seconds after arriving before clearing it.
	/// </summary>
	public virtual System.Collections.IEnumerator heliOneMove ()
	{
		if (!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			HeliMainWingRL.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			
			wayPoint1[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position, 
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 150));
		}
		
		// MoveTowards lands exactly on the target once the remaining distance is under the frame's
		// step, so this test passes on the arrival frame; Unity's Vector3 equality also tolerates
		// tiny differences.
		if (!isHeliStop && wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position)
		{
			isRotateTowardsPlayer = true;
			
			// Integer Range excludes the upper bound, giving 0 to HeliSpawn.Length - 1; if it
			// repeats the current point, the arrival branch below fires in the same frame.
			randomNumber = UnityEngine.Random.Range(0, HeliSpawn.Length);
			
			isHeliStop = true;
			
			// The cast truncates, so at Time.time 10.7 this becomes 13, a hover of 2.3 seconds.
			HeliStopTime = ((int) (UnityEngine.Time.time + 3));
		}
		
		// With isHeliStop still true this flies toward the newly drawn point, while the first two
		// steps stay skipped.
		if (UnityEngine.Time.time > HeliStopTime && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
			
			wayPoint1[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 150));
		}
		
		if (wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && isHeliStop)
		{
			isRotateTowardsPlayer = true;
			
			// Every frame spent at the target starts another coroutine that reaches this wait;
			// one left over from an earlier stop leaves a later stop alone.
			int stopTime = HeliStopTime;
			yield return new UnityEngine.WaitForSeconds(2);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Same cycle as heliOneMove for the first two wave-2 helicopters, which fly to neighbouring
	/// points randomNumber and randomNumber + 1 at 25 units per second; the arrival tests require
	/// both to have landed.
	/// </summary>
	public virtual System.Collections.IEnumerator heliTwoMove ()
	{
		if (!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint2[1]);
			
			wayPoint2[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint2[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (!isHeliStop && wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position)
		{
			isRotateTowardsPlayer = true;
			
			// Range(0, 5) gives 0 to 4, so the second helicopter's index reaches 5 and HeliSpawn
			// needs at least six entries.
			randomNumber = UnityEngine.Random.Range(0, 5);
			
			isHeliStop = true;
			
			// The hover deadline is five seconds ahead here, truncated to a whole second, and the
			// post-arrival wait below is also five seconds.
			HeliStopTime = ((int) (UnityEngine.Time.time + 5));
		}
		
		if (UnityEngine.Time.time > HeliStopTime && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
			
			wayPoint2[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint2[1]);
			
			wayPoint2[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && isHeliStop)
		{
			isRotateTowardsPlayer = true;
			
			int stopTime = HeliStopTime;
			yield return new UnityEngine.WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Same cycle for the first three wave-3 helicopters on points randomNumber to randomNumber +
	/// 2; it does nothing once wave 3 is cleared.
	/// </summary>
	public virtual System.Collections.IEnumerator heliThreeMove ()
	{
		if (isWayPointClear3)
			yield break;
		
		if (!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			
			wayPoint3[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint3[1]);
			
			wayPoint3[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint3[2]);
			
			wayPoint3[2].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position,
				HeliSpawn[randomNumber + 2].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (!isHeliStop && wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position
			&& wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position)
		{
			isRotateTowardsPlayer = true;
			
			// Range(0, 6) gives 0 to 5, so the third helicopter reads up to index 7 and HeliSpawn
			// needs at least eight entries.
			randomNumber = UnityEngine.Random.Range(0, 6);
			
			isHeliStop = true;
			
			HeliStopTime = ((int) (UnityEngine.Time.time + 5));
		}
		
		if (UnityEngine.Time.time > HeliStopTime && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint3[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint3[2]);
			
			wayPoint3[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint3[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint3[2].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position,
				HeliSpawn[randomNumber + 2].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position
			&& wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position
			&& isHeliStop)
		{
			isRotateTowardsPlayer = true;
			
			int stopTime = HeliStopTime;
			yield return new UnityEngine.WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}
	
	/// <summary>
	/// Same cycle for the first five wave-4 helicopters on points randomNumber to randomNumber + 4;
	/// it does nothing once wave 4 is cleared.
	/// </summary>
	public virtual System.Collections.IEnumerator heliFourMove ()
	{
		if (isWayPointClear4)
			yield break;
		
		if (!isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			HeliMainWingSpinMachineGun.isWait = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			
			wayPoint4[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint4[1]);
			
			wayPoint4[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint4[2]);
			
			wayPoint4[2].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position,
				HeliSpawn[randomNumber + 2].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint4[3]);
			
			wayPoint4[3].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position,
				HeliSpawn[randomNumber + 3].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 4], wayPoint4[4]);
			
			wayPoint4[4].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[4].gameObject.transform.position,
				HeliSpawn[randomNumber + 4].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (!isHeliStop && wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position
			&& wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position
			&& wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position
			&& wayPoint4[4].gameObject.transform.position == HeliSpawn[randomNumber + 4].transform.position)
		{
			isRotateTowardsPlayer = true;
			
			// With the draw reaching 5, index randomNumber + 4 reaches 9, the deepest offset index
			// any wave uses.
			randomNumber = UnityEngine.Random.Range(0, 6);
			
			isHeliStop = true;
			
			HeliStopTime = ((int) (UnityEngine.Time.time + 5));
		}
		
		if (UnityEngine.Time.time > HeliStopTime && isHeliStop)
		{
			isRotateTowardsPlayer = false;
			
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint4[1]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint4[2]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint4[3]);
			RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 4], wayPoint4[4]);
			
			wayPoint4[0].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position,
				HeliSpawn[randomNumber].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint4[1].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position,
				HeliSpawn[randomNumber + 1].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint4[2].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position,
				HeliSpawn[randomNumber + 2].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint4[3].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position,
				HeliSpawn[randomNumber + 3].transform.position, (UnityEngine.Time.deltaTime * 25));
			
			wayPoint4[4].gameObject.transform.position = UnityEngine.Vector3.MoveTowards(wayPoint4[4].gameObject.transform.position,
				HeliSpawn[randomNumber + 4].transform.position, (UnityEngine.Time.deltaTime * 25));
		}
		
		if (wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position
			&& wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position
			&& wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position
			&& wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position
			&& wayPoint4[4].gameObject.transform.position == HeliSpawn[randomNumber + 4].transform.position&& isHeliStop)
		{
			isRotateTowardsPlayer = true;
			
			int stopTime = HeliStopTime;
			yield return new UnityEngine.WaitForSeconds(5);
			if (stopTime == HeliStopTime)
				isHeliStop = false;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
