/*
 * Runs a five-wave helicopter fight. Update restarts the wave coroutines every frame. The current
 * wave's routine activates that wave's helicopter objects once the game clock passes 2 s, then
 * keeps starting its move coroutine. That coroutine flies the helicopters between randomly drawn
 * HeliSpawn points and parks them there, setting isRotateTowardsPlayer so Update turns them toward
 * Player and calls Shoot to drain PlayerProperties.playerHealth. When all of a wave's helicopters
 * are inactive, the routine waits 3 s, marks the wave clear and pauses player rotation behind a
 * continue box drawn by OnGUI; that box's button resets the shared spawn and stop flags for the
 * next wave. After wave five, OnGUI shows a completion screen that loads scene 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HeliInstantiate : MonoBehaviour
{
    public Transform heli;

    private Transform Apache;

    public Transform[] heliStartPosition;

    /// <summary>
    /// Result of the last Shoot ray, overwritten by every call that hits something.
    /// </summary>
    public RaycastHit hit;

    /// <summary>
    /// Compared against Time.time, which counts from game start, so the first wave spawns only once
    /// the clock is past 2 s. Each later wave comes at least 3 s after a clear, so the clock is
    /// always past it and that wave spawns as soon as the continue button clears isHeliInstantiate.
    /// </summary>
    private int instantiateTime = 2;

    private int NUMBER_OF_HELI_POSITION = 7;

    /// <summary>
    /// Whole-second end of a park: the int cast truncates. Parking at Time.time 12.7 with a 3 s
    /// stop gives (int)15.7 = 15, so the helicopter leaves once Time.time passes 15, about 2.3 s
    /// later. The move routines also read it as a token to tell one stop from the next.
    /// </summary>
    private int HeliStopTime;

    private float nextHeliTime;

    private int i;

    /// <summary>
    /// Index into HeliSpawn of the lead helicopter's target; helicopter k of a wave flies to
    /// HeliSpawn[randomNumber + k]. Waves one and two redraw it from 0 to 7 and later waves from 0
    /// to 5. Each wave's first flight uses the value the previous wave left, so wave three can
    /// start at 7 + 2 = 9, and HeliSpawn needs at least ten entries.
    /// </summary>
    private int randomNumber = 1;

    /// <summary>
    /// Wave number shown in the continue box. It starts at 1, and each clear of waves one to four
    /// adds one before the box appears, so clearing wave one shows "Wave 2", the wave about to
    /// start.
    /// </summary>
    private int way = 1;

    private bool isHeliInstantiate;

    /// <summary>
    /// Set when a wave's helicopters are activated; while true, the wave routine starts its move
    /// coroutine each frame. The continue button clears it together with isHeliInstantiate.
    /// </summary>
    private bool isHeliMove;

    /// <summary>
    /// True while the current wave is stopped at or heading to its drawn points after a park. It is
    /// shared by all five move coroutines and reset by the continue button, so a new wave begins in
    /// free flight.
    /// </summary>
    private bool isHeliStop;

    /// <summary>
    /// Each clear flag is set only by its own wave routine, 3 s after that wave's helicopters are
    /// all inactive. It makes Update start the next routine, makes this wave's routines return at
    /// their first check, and selects which group RotateTowardsPlayer turns. Nothing in this class
    /// sets them back to false.
    /// </summary>
    private bool isWayPointClear1;

    private bool isWayPointClear2;

    private bool isWayPointClear3;

    private bool isWayPointClear4;

    private bool isWayPointClear5;

    [NonSerialized]
    public static bool isRotateTowardsPlayer;

    [NonSerialized]
    public static int shoot3 = 3;

    [NonSerialized]
    public static bool isNextBox;

    // One counter per tag, Heli11 to Heli22: Bullet lowers it each time it brings one down.
    [NonSerialized]
    public static int watchAttackCount11;

    [NonSerialized]
    public static int watchAttackCount12;

    [NonSerialized]
    public static int watchAttackCount13;

    [NonSerialized]
    public static int watchAttackCount14;

    [NonSerialized]
    public static int watchAttackCount15;

    [NonSerialized]
    public static int watchAttackCount16;

    [NonSerialized]
    public static int watchAttackCount17;

    [NonSerialized]
    public static int watchAttackCount18;

    [NonSerialized]
    public static int watchAttackCount19;

    [NonSerialized]
    public static int watchAttackCount20;

    [NonSerialized]
    public static int watchAttackCount21;

    [NonSerialized]
    public static int watchAttackCount22;

    /// <summary>
    /// One-shot guard for the wave clear branch. The wave routine is restarted every frame, so
    /// clearing this before the 3 s wait keeps later copies out of the branch and way rises once
    /// per wave. The continue button re-arms it.
    /// </summary>
    public bool isWayPlus = true;

    /// <summary>
    /// Target points for helicopter flights, indexed by randomNumber plus the helicopter's place in
    /// its wave.
    /// </summary>
    public GameObject[] HeliSpawn;

    /// <summary>
    /// Helicopter objects of wave one; only entry 0 is used. An entry counts as brought down when
    /// its GameObject is inactive.
    /// </summary>
    public GameObject[] wayPoint1;

    /// <summary>
    /// Wave two's helicopters: entries 0 and 1 are moved, and both must be inactive for the wave to
    /// clear.
    /// </summary>
    public GameObject[] wayPoint2;

    /// <summary>
    /// Wave three's helicopters: entries 0 to 2 are moved, while the clear check needs entries 0 to
    /// 3 inactive.
    /// </summary>
    public GameObject[] wayPoint3;

    /// <summary>
    /// Wave four's helicopters: entries 0 to 3 are moved, and the clear check needs entries 0 to 5
    /// inactive.
    /// </summary>
    public GameObject[] wayPoint4;

    /// <summary>
    /// Wave five's helicopters: entries 0 to 4 are moved, and the clear check needs entries 0 to 7
    /// inactive.
    /// </summary>
    public GameObject[] wayPoint5;

    /// <summary>
    /// Origin of every Shoot ray; all helicopters fire from this one point, not from their own
    /// positions.
    /// </summary>
    public GameObject heliGunPos;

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

    public AudioClip HeliRocketFireSound;

    private Texture texBG;

    private Texture texNextLevel;

    /// <summary>
    /// Supplies gunheliPower, read to show smoke and fire on damaged helicopters, and isPause, set
    /// while a between-waves box is open.
    /// </summary>
    public PlayerRotation SPlayerRotation;

    public PlayerProperties SPlayerProperties;

    public GUISkin mySkin;

    public void Start()
    {
        // Both textures are loaded by name from a Resources folder; the continue and restart
        // buttons both show the texture named "texResume".
        texBG = (Texture)Resources.Load("texBG", typeof(Texture));
        texNextLevel = (Texture)Resources.Load("texResume", typeof(Texture));
    }

    public void Update()
    {
        // Coroutines are started anew every frame, so each wave routine acts as a per-frame state
        // check; code before its first yield runs at once inside this call. A wave's routine runs
        // only once the wave before it is cleared.
        StartCoroutine_Auto(heliOne());
        if (isWayPointClear1)
        {
            StartCoroutine_Auto(heliTwo());
        }
        if (isWayPointClear2)
        {
            StartCoroutine_Auto(heliThree());
        }
        if (isWayPointClear3)
        {
            StartCoroutine_Auto(heliFour());
        }
        if (isWayPointClear4)
        {
            StartCoroutine_Auto(heliFive());
        }
        // Runs after this frame's wave and move routines, so a park they flag in this frame turns
        // and fires the helicopters in that same frame.
        if (isRotateTowardsPlayer)
        {
            RotateTowardsPlayer();
        }
    }

    public void OnGUI()
    {
        GUI.skin = mySkin;
        // Set only by wave five's routine; the full-screen texture covers the scene until the
        // button is pressed.
        if (isWayPointClear5)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
            GUI.Label(new Rect(Screen.width * 0.25f, Screen.height * 0.04f, Screen.height * 0.583f, Screen.height * 0.096f), "Congratulations", mySkin.customStyles[2]);
            GUI.Label(new Rect(Screen.width * 0.14f, Screen.height * 0.3f, Screen.height * 0.583f, Screen.height * 0.096f), "All Wave Points Clear", mySkin.customStyles[2]);
            GUI.Label(new Rect(Screen.width * 0.14f, Screen.height * 0.45f, Screen.height * 0.583f, Screen.height * 0.096f), "Press Tap to Restart", mySkin.customStyles[2]);
            if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.4f, Screen.height * 0.25f, Screen.height * 0.196f), texNextLevel, mySkin.customStyles[0]))
            {
                // Loads the scene at build index 1, which builds a fresh instance with default
                // instance fields; the static fields keep whatever values they hold.
                Application.LoadLevel(1);
            }
        }
        if (isNextBox)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBG);
            // way has already been raised by the clear branch, so this names the coming wave.
            GUI.Label(new Rect(Screen.width * 0.38f, Screen.height * 0.02f, Screen.height * 0.583f, Screen.height * 0.096f), "Wave " + way, mySkin.customStyles[2]);
            GUI.Label(new Rect(Screen.width * 0.22f, Screen.height * 0.15f, Screen.height * 0.583f, Screen.height * 0.096f), "Press to Continue", mySkin.customStyles[2]);
            if (GUI.Button(new Rect(Screen.width * 0.46f, Screen.height * 0.4f, Screen.height * 0.25f, Screen.height * 0.196f), texNextLevel, mySkin.customStyles[0]))
            {
                // Closing the box re-enables the wave-end check, unpauses player rotation and
                // clears the spawn flags so that the next wave spawns.
                isNextBox = false;
                isWayPlus = true;
                SPlayerRotation.isPause = false;
                isHeliInstantiate = false;
                isHeliMove = false;
                isHeliStop = false;
            }
        }
    }

    public void Shoot()
    {
        // Aims at the main camera rather than at Player. Physics.Raycast with no distance casts
        // without limit and stores the first collider hit in the public hit field.
        Vector3 direction = Camera.mainCamera.transform.position - heliGunPos.transform.position;
        if (Physics.Raycast(heliGunPos.transform.position, direction, out hit))
        {
            // An untagged collider counts like the player, so damage lands unless the first
            // collider on the ray carries some other tag.
            if (hit.collider.tag == "Player" || hit.collider.tag == "Untagged")
            {
                // Shoot runs every frame while facing the player; scaled by the frame's time, each
                // call site costs 6 health per second at any frame rate.
                PlayerProperties.playerHealth -= 6f * Time.deltaTime;
            }
            // These debug lines start from this component's transform, not from heliGunPos, and
            // only draw in the editor.
            Vector3 inDirection = hit.point - transform.position;
            Vector3 reflection = Vector3.Reflect(inDirection, hit.normal);
            Debug.DrawLine(transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, reflection, Color.green);
        }
    }

    public IEnumerator heliOne()
    {
        // Once the wave is marked clear, every copy started by Update returns at once.
        if (isWayPointClear1)
        {
            yield break;
        }
        // isHeliInstantiate is one field shared by all wave routines: the running wave sets it once
        // it passes the 2 s start delay, and the continue button clears it for the next wave.
        if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
        {
            isHeliInstantiate = true;
            // Wave one activates only its first entry.
            wayPoint1[0].gameObject.SetActive(true);
            // PlayerPrefs.GetString returns an empty string for a missing key, so sound stays on
            // unless the stored value is exactly "False".
            if (PlayerPrefs.GetString("SoundOn") == "False")
            {
                ((AudioSource)wayPoint1[0].GetComponent(typeof(AudioSource))).enabled = false;
            }
            isHeliMove = true;
        }
        // The move coroutine starts only while the helicopter is still active, so a downed
        // helicopter stops moving.
        if (isHeliMove && wayPoint1[0].gameObject.activeSelf)
        {
            StartCoroutine_Auto(heliOneMove());
        }
        // isHeliInstantiate keeps this from firing before the spawn, when the object is still
        // inactive, so the wave clears only after a spawned helicopter goes inactive.
        if (!wayPoint1[0].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
        {
            isWayPlus = false;
            // The copy that enters here finishes in a later frame; meanwhile new copies see
            // isWayPlus false and skip the branch.
            yield return new WaitForSeconds(3f);
            isWayPointClear1 = true;
            way++;
            isNextBox = true;
            SPlayerRotation.isPause = true;
        }
    }

    public IEnumerator heliTwo()
    {
        if (isWayPointClear2)
        {
            yield break;
        }
        if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
        {
            isHeliInstantiate = true;
            // Every entry in the array is activated and has its sound set, though only the first
            // two are moved and checked.
            for (int i = 0; i < wayPoint2.Length; i++)
            {
                wayPoint2[i].gameObject.SetActive(true);
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    ((AudioSource)wayPoint2[i].GetComponent(typeof(AudioSource))).enabled = false;
                }
            }
            isHeliMove = true;
        }
        // Started whenever the wave has spawned, whether or not its helicopters are still active;
        // the move routine also sets the transforms of inactive objects.
        if (isHeliMove)
        {
            StartCoroutine_Auto(heliTwoMove());
        }
        // Both of the first two entries must be inactive before the wave clears.
        if (!wayPoint2[0].gameObject.activeSelf && !wayPoint2[1].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
        {
            isWayPlus = false;
            yield return new WaitForSeconds(3f);
            isWayPointClear2 = true;
            way++;
            isNextBox = true;
            SPlayerRotation.isPause = true;
        }
    }

    public IEnumerator heliThree()
    {
        if (isWayPointClear3)
        {
            yield break;
        }
        if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
        {
            isHeliInstantiate = true;
            for (int i = 0; i < wayPoint3.Length; i++)
            {
                wayPoint3[i].gameObject.SetActive(true);
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    ((AudioSource)wayPoint3[i].GetComponent(typeof(AudioSource))).enabled = false;
                }
            }
            isHeliMove = true;
        }
        if (isHeliMove)
        {
            StartCoroutine_Auto(heliThreeMove());
        }
        // Entries 0 to 3 must all be inactive before the wave clears.
        if (!wayPoint3[0].gameObject.activeSelf && !wayPoint3[1].gameObject.activeSelf && !wayPoint3[2].gameObject.activeSelf && isHeliInstantiate && !wayPoint3[3].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
        {
            isWayPlus = false;
            yield return new WaitForSeconds(3f);
            isWayPointClear3 = true;
            way++;
            isNextBox = true;
            SPlayerRotation.isPause = true;
        }
    }

    public IEnumerator heliFour()
    {
        if (isWayPointClear4)
        {
            yield break;
        }
        if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
        {
            isHeliInstantiate = true;
            for (int i = 0; i < wayPoint4.Length; i++)
            {
                wayPoint4[i].gameObject.SetActive(true);
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    ((AudioSource)wayPoint4[i].GetComponent(typeof(AudioSource))).enabled = false;
                }
            }
            isHeliMove = true;
        }
        if (isHeliMove)
        {
            StartCoroutine_Auto(heliFourMove());
        }
        // Entries 0 to 5 must all be inactive before the wave clears.
        if (!wayPoint4[0].gameObject.activeSelf && !wayPoint4[1].gameObject.activeSelf && !wayPoint4[2].gameObject.activeSelf && !wayPoint4[3].gameObject.activeSelf && !wayPoint4[4].gameObject.activeSelf && !wayPoint4[5].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
        {
            isWayPlus = false;
            yield return new WaitForSeconds(3f);
            isWayPointClear4 = true;
            way++;
            isNextBox = true;
            SPlayerRotation.isPause = true;
        }
    }

    public IEnumerator heliFive()
    {
        if (isWayPointClear5)
        {
            yield break;
        }
        if (!(Time.time <= instantiateTime) && !isHeliInstantiate)
        {
            isHeliInstantiate = true;
            for (int i = 0; i < wayPoint5.Length; i++)
            {
                wayPoint5[i].gameObject.SetActive(true);
                if (PlayerPrefs.GetString("SoundOn") == "False")
                {
                    ((AudioSource)wayPoint5[i].GetComponent(typeof(AudioSource))).enabled = false;
                }
            }
            isHeliMove = true;
        }
        if (isHeliMove)
        {
            StartCoroutine_Auto(heliFiveMove());
        }
        // Entries 0 to 7 must all be inactive before the last wave clears.
        if (!wayPoint5[0].gameObject.activeSelf && !wayPoint5[1].gameObject.activeSelf && !wayPoint5[2].gameObject.activeSelf && !wayPoint5[3].gameObject.activeSelf && !wayPoint5[4].gameObject.activeSelf && !wayPoint5[5].gameObject.activeSelf && !wayPoint5[6].gameObject.activeSelf && !wayPoint5[7].gameObject.activeSelf && isHeliInstantiate && isWayPlus)
        {
            isWayPlus = false;
            yield return new WaitForSeconds(3f);
            isWayPointClear5 = true;
            // The last wave does not raise way or pause player rotation; setting isWayPointClear5
            // hands the screen to the completion view in OnGUI.
            isNextBox = false;
        }
    }

    //Rotates the body of heli towards player
    public void RotateTowardsPlayer()
    {
        //first helicopter
        Vector3 toPlayer = Player.gameObject.transform.position - wayPoint1[0].transform.position;
        // Turn rate of 2 radians per second, so at 60 frames per second each call turns at most
        // about 0.033 radians. A magnitude delta of 0 keeps the forward vector's length.
        float maxRadiansDelta = 2f * Time.deltaTime;
        Vector3 forward = Vector3.RotateTowards(wayPoint1[0].transform.forward, toPlayer, maxRadiansDelta, 0f);
        // The first helicopter is turned every call regardless of wave flags, and shoots only
        // while it is up; so does each helicopter below.
        wayPoint1[0].transform.rotation = Quaternion.LookRotation(forward);
        if (wayPoint1[0].activeSelf)
            Shoot();
        //second helicopter
        if (isWayPointClear1 && !isWayPointClear2)
        {
            for (int i = 0; i < wayPoint2.Length; i++)
            {
                toPlayer = Player.gameObject.transform.position - wayPoint2[i].transform.position;
                maxRadiansDelta = 2f * Time.deltaTime;
                forward = Vector3.RotateTowards(wayPoint2[i].transform.forward, toPlayer, maxRadiansDelta, 0f);
                wayPoint2[i].transform.rotation = Quaternion.LookRotation(forward);
                // Each active helicopter makes its own Shoot call, so with both wave-two
                // helicopters up and both rays landing, the player loses 12 health per second.
                if (wayPoint2[i].activeSelf)
                    Shoot();
            }
        }
        //third
        if (isWayPointClear1 && isWayPointClear2 && !isWayPointClear3)
        {
            for (int i = 0; i < wayPoint3.Length; i++)
            {
                toPlayer = Player.gameObject.transform.position - wayPoint3[i].transform.position;
                maxRadiansDelta = 2f * Time.deltaTime;
                forward = Vector3.RotateTowards(wayPoint3[i].transform.forward, toPlayer, maxRadiansDelta, 0f);
                wayPoint3[i].transform.rotation = Quaternion.LookRotation(forward);
                // Wave three fires only while shoot3 is not zero, and logs each shot to the
                // console.
                if (shoot3 != 0 && wayPoint3[i].activeSelf)
                {
                    Shoot();
                    MonoBehaviour.print("Shoot Calling");
                }
            }
        }
        //fourth
        if (isWayPointClear1 && isWayPointClear2 && isWayPointClear3 && !isWayPointClear4)
        {
            // Waves four and five are turned toward the player here but make no Shoot call.
            for (int i = 0; i < wayPoint4.Length; i++)
            {
                toPlayer = Player.gameObject.transform.position - wayPoint4[i].transform.position;
                maxRadiansDelta = 2f * Time.deltaTime;
                forward = Vector3.RotateTowards(wayPoint4[i].transform.forward, toPlayer, maxRadiansDelta, 0f);
                wayPoint4[i].transform.rotation = Quaternion.LookRotation(forward);
            }
        }
        //fifth
        if (isWayPointClear1 && isWayPointClear2 && isWayPointClear3 && isWayPointClear4 && !isWayPointClear5)
        {
            for (int i = 0; i < wayPoint5.Length; i++)
            {
                toPlayer = Player.gameObject.transform.position - wayPoint5[i].transform.position;
                maxRadiansDelta = 2f * Time.deltaTime;
                forward = Vector3.RotateTowards(wayPoint5[i].transform.forward, toPlayer, maxRadiansDelta, 0f);
                wayPoint5[i].transform.rotation = Quaternion.LookRotation(forward);
            }
        }
    }

    //The first Helicopter to perform rotors animation/movements
    public IEnumerator heliOneMove()
    {
        if (isWayPointClear1)
        {
            yield break;
        }
        // Damage effects: at power 8 or less the child named "Detailed Smoke" is enabled, and at 5
        // or less "Fire1" as well. Nothing here turns either back off.
        if (SPlayerRotation.gunheliPower[0] <= 8)
        {
            wayPoint1[0].transform.Find("Detailed Smoke").gameObject.SetActive(true);
        }
        if (SPlayerRotation.gunheliPower[0] <= 5)
        {
            wayPoint1[0].transform.Find("Fire1").gameObject.SetActive(true);
        }
        if (!isHeliStop)
        {
            isRotateTowardsPlayer = false;
            HeliMainWingRL.isWait = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
            // MoveTowards advances at most 25 units per second and never overshoots, so the
            // helicopter lands exactly on the point and the equality test below can succeed; a
            // point 100 units away takes 4 s.
            wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
        }
        // On arrival in free flight, the next point is drawn at once, so from here on
        // HeliSpawn[randomNumber] names the next destination while the helicopter holds position
        // until HeliStopTime.
        if (!isHeliStop && wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position)
        {
            isRotateTowardsPlayer = true;
            // Integer Random.Range excludes its upper bound, giving 0 to 7.
            randomNumber = UnityEngine.Random.Range(0, 8);
            isHeliStop = true;
            HeliStopTime = (int)(Time.time + 3f);
        }
        // Once the stop time passes, the helicopter flies to the new point with isHeliStop still
        // set, so the free-flight arrival check stays off and the park wait below takes over on
        // arrival. If the draw repeated the old index, that wait starts at once.
        if (!(Time.time <= HeliStopTime) && isHeliStop)
        {
            isRotateTowardsPlayer = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint1[0]);
            wayPoint1[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint1[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
        }
        // While parked a new instance of this coroutine is started every frame, so several waits
        // run at once; the earliest to finish clears the stop and the helicopter goes on to the
        // next point. A wait left over from an earlier stop leaves a later stop alone.
        if (wayPoint1[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && isHeliStop)
        {
            isRotateTowardsPlayer = true;
            int stopTime = HeliStopTime;
            yield return new WaitForSeconds(3f);
            if (stopTime == HeliStopTime)
                isHeliStop = false;
        }
    }

    //The second Helicopter to perform rotors animation/movements
    public IEnumerator heliTwoMove()
    {
        if (isWayPointClear2)
        {
            yield break;
        }
        for (int i = 0; i < wayPoint2.Length; i++)
        {
            // Wave two's entry i reads gunheliPower[i + 2], so its two helicopters use slots 2 and
            // 3.
            if (SPlayerRotation.gunheliPower[i + 2] <= 8)
            {
                wayPoint2[i].transform.Find("Detailed Smoke").gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < wayPoint2.Length; i++)
        {
            if (SPlayerRotation.gunheliPower[i + 2] <= 5)
            {
                wayPoint2[i].transform.Find("Fire1").gameObject.SetActive(true);
            }
        }
        if (!isHeliStop)
        {
            isRotateTowardsPlayer = false;
            HeliMainWingSpinMachineGun.isWait = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
            // The second helicopter takes the next point in HeliSpawn, so the pair always heads to
            // adjacent points.
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint2[1]);
            wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
        }
        // The park starts only when both have arrived; the slower helicopter sets when the 5 s
        // stop begins.
        if (!isHeliStop && wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position)
        {
            isRotateTowardsPlayer = true;
            randomNumber = UnityEngine.Random.Range(0, 8);
            isHeliStop = true;
            HeliStopTime = (int)(Time.time + 5f);
        }
        if (!(Time.time <= HeliStopTime) && isHeliStop)
        {
            isRotateTowardsPlayer = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint2[0]);
            wayPoint2[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint2[1]);
            wayPoint2[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint2[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
        }
        if (wayPoint2[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint2[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && isHeliStop)
        {
            isRotateTowardsPlayer = true;
            int stopTime = HeliStopTime;
            yield return new WaitForSeconds(5f);
            if (stopTime == HeliStopTime)
                isHeliStop = false;
        }
    }

    //The third Helicopter to perform rotors animation/movements
    public IEnumerator heliThreeMove()
    {
        if (isWayPointClear3)
        {
            yield break;
        }
        for (int i = 0; i < wayPoint3.Length; i++)
        {
            // Wave three's entry i reads gunheliPower[i + 3], so four entries use slots 3 to 6.
            if (SPlayerRotation.gunheliPower[i + 3] <= 8)
            {
                wayPoint3[i].transform.Find("Detailed Smoke").gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < wayPoint3.Length; i++)
        {
            if (SPlayerRotation.gunheliPower[i + 3] <= 5)
            {
                wayPoint3[i].transform.Find("Fire1").gameObject.SetActive(true);
            }
        }
        if (!isHeliStop)
        {
            isRotateTowardsPlayer = false;
            HeliMainWingSpinMachineGun.isWait = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
            wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint3[1]);
            wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint3[2]);
            wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
        }
        if (!isHeliStop && wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position)
        {
            isRotateTowardsPlayer = true;
            // Draws 0 to 5, so with offsets up to 2 the redrawn points reach index 7.
            randomNumber = UnityEngine.Random.Range(0, 6);
            isHeliStop = true;
            HeliStopTime = (int)(Time.time + 5f);
        }
        if (!(Time.time <= HeliStopTime) && isHeliStop)
        {
            isRotateTowardsPlayer = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint3[0]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint3[1]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint3[2]);
            wayPoint3[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            wayPoint3[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            wayPoint3[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint3[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
        }
        if (wayPoint3[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint3[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint3[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position && isHeliStop)
        {
            isRotateTowardsPlayer = true;
            int stopTime = HeliStopTime;
            yield return new WaitForSeconds(5f);
            if (stopTime == HeliStopTime)
                isHeliStop = false;
        }
    }

    //The fourth Helicopter to perform rotors animation/movements
    public IEnumerator heliFourMove()
    {
        if (isWayPointClear4)
        {
            yield break;
        }
        for (int i = 0; i < wayPoint4.Length; i++)
        {
            // Wave four's entry i reads gunheliPower[i + 6], so six entries use slots 6 to 11.
            if (SPlayerRotation.gunheliPower[i + 6] <= 8)
            {
                wayPoint4[i].transform.Find("Detailed Smoke").gameObject.SetActive(true);
            }
        }
        for (int i = 0; i < wayPoint4.Length; i++)
        {
            if (SPlayerRotation.gunheliPower[i + 6] <= 5)
            {
                wayPoint4[i].transform.Find("Fire1").gameObject.SetActive(true);
            }
        }
        if (!isHeliStop)
        {
            isRotateTowardsPlayer = false;
            HeliMainWingRL.isWait = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
            wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint4[1]);
            wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint4[2]);
            wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint4[3]);
            wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position, HeliSpawn[randomNumber + 3].transform.position, Time.deltaTime * 25f);
        }
        if (!isHeliStop && wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position && wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position)
        {
            isRotateTowardsPlayer = true;
            // Draws 0 to 5, so with offsets up to 3 the redrawn points reach index 8.
            randomNumber = UnityEngine.Random.Range(0, 6);
            isHeliStop = true;
            HeliStopTime = (int)(Time.time + 5f);
        }
        if (!(Time.time <= HeliStopTime) && isHeliStop)
        {
            isRotateTowardsPlayer = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint4[0]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint4[1]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint4[2]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint4[3]);
            wayPoint4[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            wayPoint4[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            wayPoint4[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
            wayPoint4[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint4[3].gameObject.transform.position, HeliSpawn[randomNumber + 3].transform.position, Time.deltaTime * 25f);
        }
        if (wayPoint4[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint4[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint4[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position && wayPoint4[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position && isHeliStop)
        {
            isRotateTowardsPlayer = true;
            int stopTime = HeliStopTime;
            yield return new WaitForSeconds(5f);
            if (stopTime == HeliStopTime)
                isHeliStop = false;
        }
    }

    //The fifth Helicopter to perform rotors animation/movements
    public IEnumerator heliFiveMove()
    {
        if (isWayPointClear5)
        {
            yield break;
        }
        // This routine enables no smoke or fire children; its five helicopters fly to
        // HeliSpawn[randomNumber] through HeliSpawn[randomNumber + 4].
        if (!isHeliStop)
        {
            isRotateTowardsPlayer = false;
            HeliMainWingRL.isWait = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint5[0]);
            wayPoint5[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint5[1]);
            wayPoint5[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint5[2]);
            wayPoint5[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint5[3]);
            wayPoint5[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[3].gameObject.transform.position, HeliSpawn[randomNumber + 3].transform.position, Time.deltaTime * 25f);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 4], wayPoint5[4]);
            wayPoint5[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[4].gameObject.transform.position, HeliSpawn[randomNumber + 4].transform.position, Time.deltaTime * 25f);
        }
        if (!isHeliStop && wayPoint5[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint5[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint5[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position && wayPoint5[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position && wayPoint5[4].gameObject.transform.position == HeliSpawn[randomNumber + 4].transform.position)
        {
            isRotateTowardsPlayer = true;
            // Draws 0 to 5, so the fifth helicopter's redrawn point reaches index 9.
            randomNumber = UnityEngine.Random.Range(0, 6);
            isHeliStop = true;
            HeliStopTime = (int)(Time.time + 5f);
        }
        if (!(Time.time <= HeliStopTime) && isHeliStop)
        {
            isRotateTowardsPlayer = false;
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber], wayPoint5[0]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 1], wayPoint5[1]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 2], wayPoint5[2]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 3], wayPoint5[3]);
            RotatetowardsTarget.rotateTowardPoint(HeliSpawn[randomNumber + 4], wayPoint5[4]);
            wayPoint5[0].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[0].gameObject.transform.position, HeliSpawn[randomNumber].transform.position, Time.deltaTime * 25f);
            wayPoint5[1].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[1].gameObject.transform.position, HeliSpawn[randomNumber + 1].transform.position, Time.deltaTime * 25f);
            wayPoint5[2].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[2].gameObject.transform.position, HeliSpawn[randomNumber + 2].transform.position, Time.deltaTime * 25f);
            wayPoint5[3].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[3].gameObject.transform.position, HeliSpawn[randomNumber + 3].transform.position, Time.deltaTime * 25f);
            wayPoint5[4].gameObject.transform.position = Vector3.MoveTowards(wayPoint5[4].gameObject.transform.position, HeliSpawn[randomNumber + 4].transform.position, Time.deltaTime * 25f);
        }
        if (wayPoint5[0].gameObject.transform.position == HeliSpawn[randomNumber].transform.position && wayPoint5[1].gameObject.transform.position == HeliSpawn[randomNumber + 1].transform.position && wayPoint5[2].gameObject.transform.position == HeliSpawn[randomNumber + 2].transform.position && wayPoint5[3].gameObject.transform.position == HeliSpawn[randomNumber + 3].transform.position && wayPoint5[4].gameObject.transform.position == HeliSpawn[randomNumber + 4].transform.position && isHeliStop)
        {
            isRotateTowardsPlayer = true;
            int stopTime = HeliStopTime;
            // As in the other waves, the snapshot lets only a wait from the current park end it.
            yield return new WaitForSeconds(5f);
            if (stopTime == HeliStopTime)
                isHeliStop = false;
        }
    }
}
