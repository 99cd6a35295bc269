/// <summary>
/// Runs one enemy wave. Start schedules the two ship spawns at once, activates a spawn-point set
/// after 8.9 seconds and spawns the first of seven enemy types after 12 seconds. Each type has a
/// counter and a held instance. Update keeps scheduling Enemy1_update, which respawns a type while
/// its counter is below 4. Once all seven counters are exactly 4, the ships are destroyed after 9
/// seconds and shipsdestroy swaps Scrip for Scrip1 after 5 seconds.
/// </summary>
[System.Serializable]
public class cb : UnityEngine.MonoBehaviour {
    public bool @bool = true;
    public UnityEngine.GameObject ins_point_set;
    public UnityEngine.GameObject ins_point_set1;
    public UnityEngine.GameObject ins_point_set2;
    public UnityEngine.GameObject ins_point_set3;
    public UnityEngine.GameObject ins_point_set4;
    public UnityEngine.GameObject ins_point_set5;
    public UnityEngine.GameObject ins_point_set6;
    public UnityEngine.GameObject ins_point_set7;
    public UnityEngine.GameObject ins_point_set8;
    public UnityEngine.GameObject ins_point_set9;
    public UnityEngine.GameObject Scrip;
    public UnityEngine.GameObject Scrip1;
    public UnityEngine.GameObject enemy1;
    public UnityEngine.GameObject enemy2;
    public UnityEngine.GameObject enemy3;
    public UnityEngine.GameObject enemy4;
    public UnityEngine.GameObject enemy5;
    public UnityEngine.GameObject enemy6;
    public UnityEngine.GameObject enemy7;
    public UnityEngine.GameObject enemy8;
    public UnityEngine.GameObject enemy9;
    public UnityEngine.GameObject enemy10;
    /// <summary>
    /// One spawn count per enemy type, capped at 4 by Enemy1_update. Update's finish test needs all
    /// seven at exactly 4.
    /// </summary>
    public int instantiateCounter1;
    public int instantiateCounter2;
    public int instantiateCounter3;
    public int instantiateCounter4;
    public int instantiateCounter5;
    public int instantiateCounter6;
    public int instantiateCounter7;
    /// <summary>
    /// The latest spawned instance per type. Enemy1_update checks it before respawning, and the
    /// ships' two instances are the ones Update destroys.
    /// </summary>
    private UnityEngine.GameObject enemyIns1;
    private UnityEngine.GameObject enemyIns2;
    private UnityEngine.GameObject enemyIns3;
    private UnityEngine.GameObject enemyIns4;
    private UnityEngine.GameObject enemyIns5;
    private UnityEngine.GameObject enemyIns6;
    private UnityEngine.GameObject enemyIns7;
    private UnityEngine.GameObject enemyIns9;
    private UnityEngine.GameObject enemyIns10;
    public bool startInsTopEnemy;
    /// <summary>
    /// Invoke calls run later in the named order of their delays. Ships come first, then the point
    /// set at 8.9 seconds, then the first enemies at 12 seconds.
    /// </summary>
    public virtual void Start() {
        Scrip.SetActive(true);
        Invoke("ships", 0);
        Invoke("pointactive", 8.9f);
        if (instantiateCounter1 == 1 && instantiateCounter2 == 1 && instantiateCounter3 == 1 && instantiateCounter4 == 1 && instantiateCounter5 == 1 && instantiateCounter6 == 1 && instantiateCounter7 == 1) {
        }
        Invoke("delayInstantiate", 12);
    }

    /// <summary>
    /// Spawns one of each of the seven types at its named marker, so counters starting at 0 become
    /// 1. Each marker is found with GameObject.Find, which throws here if the marker is missing.
    /// </summary>
    public virtual void delayInstantiate() {
        enemyIns1 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy1, UnityEngine.GameObject.Find("Enemy1_InsPoint1").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter1++;
        enemyIns2 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy2, UnityEngine.GameObject.Find("Enemy2_InsPoint1").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter2++;
        enemyIns3 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy3, UnityEngine.GameObject.Find("Enemy1_InsPoint3").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter3++;
        enemyIns4 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy4, UnityEngine.GameObject.Find("Enemy1_InsPoint4").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter4++;
        enemyIns5 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy5, UnityEngine.GameObject.Find("Enemy1_InsPoint5").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter5++;
        enemyIns6 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy6, UnityEngine.GameObject.Find("Enemy2_InsPoint2").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter6++;
        enemyIns7 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy7, UnityEngine.GameObject.Find("Enemy2_InsPoint3").transform.position, UnityEngine.Quaternion.identity));
        instantiateCounter7++;
    }

    /// <summary>
    /// Only the first point set is activated.
    /// </summary>
    public virtual void pointactive() => ins_point_set.SetActive(true);


    /// <summary>
    /// Until all counters reach 4, every frame schedules another Enemy1_update 13 seconds ahead.
    /// After the first 13 seconds, one of these calls therefore runs about every frame.
    /// </summary>
    public virtual void Update() {
        // With counters starting at 0, the count runs 1 from delayInstantiate and then three
        // respawns, giving 4. Each type's counter reaches 4 only after its fourth spawn.
        if (instantiateCounter1 == 4 && instantiateCounter2 == 4 && instantiateCounter3 == 4 && instantiateCounter4 == 4 && instantiateCounter5 == 4 && instantiateCounter6 == 4 && instantiateCounter7 == 4) {
            // Both of these steps repeat every frame while the condition holds, so Destroy and
            // shipsdestroy are requested many times.
            UnityEngine.Object.Destroy(enemyIns9, 9);
            UnityEngine.Object.Destroy(enemyIns10, 9);
            UnityEngine.MonoBehaviour.print("hello sam bhai");
            Invoke("shipsdestroy", 5);
        } else Invoke("Enemy1_update", 13);
    }

    /// <summary>
    /// Each type respawns at its own marker when the runtime equality check of its held instance
    /// against 0 passes and fewer than four have been spawned. Each type is handled on its own, so
    /// types finish at different times.
    /// </summary>
    public virtual void Enemy1_update() {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns1, 0) && instantiateCounter1 < 4) {
            enemyIns1 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy1, UnityEngine.GameObject.Find("Enemy1_InsPoint1").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter1++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns2, 0) && instantiateCounter2 < 4) {
            enemyIns2 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy2, UnityEngine.GameObject.Find("Enemy2_InsPoint1").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter2++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns3, 0) && instantiateCounter3 < 4) {
            enemyIns3 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy3, UnityEngine.GameObject.Find("Enemy1_InsPoint3").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter3++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns4, 0) && instantiateCounter4 < 4) {
            enemyIns4 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy4, UnityEngine.GameObject.Find("Enemy1_InsPoint4").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter4++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns5, 0) && instantiateCounter5 < 4) {
            enemyIns5 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy5, UnityEngine.GameObject.Find("Enemy1_InsPoint5").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter5++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns6, 0) && instantiateCounter6 < 4) {
            enemyIns6 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy6, UnityEngine.GameObject.Find("Enemy2_InsPoint2").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter6++;
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(enemyIns7, 0) && instantiateCounter7 < 4) {
            enemyIns7 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy7, UnityEngine.GameObject.Find("Enemy2_InsPoint3").transform.position, UnityEngine.Quaternion.identity));
            instantiateCounter7++;
        }
    }

    /// <summary>
    /// Spawns the two ships at their markers. Start schedules this with zero delay, so it runs
    /// after Start returns rather than inside it.
    /// </summary>
    public virtual void ships() {
        enemyIns9 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy9, UnityEngine.GameObject.Find("Enemy3_InsPoint1").transform.position, UnityEngine.Quaternion.identity));
        enemyIns10 = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(enemy10, UnityEngine.GameObject.Find("Enemy3_InsPoint2").transform.position, UnityEngine.Quaternion.identity));
    }

    /// <summary>
    /// Swaps which of the two script objects is active, handing control to Scrip1.
    /// </summary>
    public virtual void shipsdestroy() {
        Scrip.SetActive(false);
        Scrip1.SetActive(true);
    }
}
