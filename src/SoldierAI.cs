/// <summary>
/// Soldier that walks toward the player while more than 2 units away. Within 4 units it turns
/// toward BaseGun and fires every frame.
/// </summary>
[System.Serializable]
public class SoldierAI : UnityEngine.MonoBehaviour {
    public float attackDist = (float)1;
    public UnityEngine.Transform player;
    public UnityEngine.Transform target;
    public UnityEngine.Transform checkHitByEnemy;
    public UnityEngine.AnimationClip moveAnim;
    public UnityEngine.AnimationClip attackAnim;
    public UnityEngine.AnimationClip idleAnim;
    public UnityEngine.AudioClip zombieFootStep;
    public UnityEngine.AudioClip zombieAttack1;
    public UnityEngine.AudioClip zombieAttack2;
    public UnityEngine.Transform model;
    private float tempspeed;
    private UnityEngine.RigidbodyConstraints tempconstraints;
    public float localSpeed = (float)0.8f;
    public PlayerRotation gameManager_var;
    public UnityEngine.AudioClip SoundGun;
    private UnityEngine.AudioSource audioSource;
    public UnityEngine.GameObject flame;
    public UnityEngine.GameObject rocketPostion;
    public UnityEngine.Transform posGo;
    public UnityEngine.AudioClip shot;
    public virtual void Start() {
        // Keeps the configured speed and constraints so they can be restored after the attack
        // branch sets localSpeed to 0 and freezes the body.
        tempspeed = localSpeed;
        tempconstraints = ((UnityEngine.Component)this).rigidbody.constraints;
        ((UnityEngine.Component)model).animation[((UnityEngine.Object)moveAnim).name].wrapMode = UnityEngine.WrapMode.Loop;
        ((UnityEngine.Component)model).animation[((UnityEngine.Object)attackAnim).name].wrapMode = UnityEngine.WrapMode.Once;
    }

    public virtual void Update() {
        UnityEngine.Vector3 a;
        // The else binds to the inner if. Movement runs only beyond 2 units and while neither
        // death clip plays. Within 2 units, nothing in this statement runs.
        if (!(UnityEngine.Vector3.Distance(model.position, player.position) <= 2)) if (((UnityEngine.Component)model).animation.IsPlaying("Daying_on_belt") || ((UnityEngine.Component)model).animation.IsPlaying("Daying_squat")) ((UnityEngine.Component)model).animation.Stop(((UnityEngine.Object)moveAnim).name);
        else {
            // Turns toward the player at deltaTime * 9 per frame, and the next line keeps only the
            // yaw so the soldier stays upright.
            model.rotation = UnityEngine.Quaternion.Slerp(model.rotation, UnityEngine.Quaternion.LookRotation(player.position - model.position), UnityEngine.Time.deltaTime * 9);
            model.eulerAngles = new UnityEngine.Vector3(0, model.eulerAngles.y, 0);
            // Forward step along the model's local z. With localSpeed 0.8 it moves 0.8 units per
            // second once scaled by deltaTime below.
            a = model.TransformDirection((float)0, (float)0, localSpeed);
            ((UnityEngine.Component)this).rigidbody.MovePosition(new UnityEngine.Vector3(((UnityEngine.Component)this).rigidbody.position.x, ((UnityEngine.Component)this).rigidbody.position.y, ((UnityEngine.Component)this).rigidbody.position.z) + a * UnityEngine.Time.deltaTime);
            ((UnityEngine.Component)model).animation.Play(((UnityEngine.Object)moveAnim).name);
        }
        UnityEngine.Vector3 enemyTargetDirection;
        UnityEngine.Quaternion enemyTargetPostion;
        // The 2–4 unit band falls in both the move and the attack zone. Setting localSpeed to 0
        // here makes the next frame's move step zero.
        if (!(UnityEngine.Vector3.Distance(model.position, player.position) > 4)) {
            target = UnityEngine.GameObject.Find("BaseGun").transform;
            enemyTargetDirection = ((UnityEngine.Component)target).transform.position - ((UnityEngine.Component)this).transform.position;
            enemyTargetPostion = UnityEngine.Quaternion.LookRotation(enemyTargetDirection * (float)2);
            checkHitByEnemy = UnityEngine.GameObject.Find("BaseGun").transform;
            enemyTargetPostion.x = 0;
            enemyTargetPostion.z = 0;
            ((UnityEngine.Component)this).transform.rotation = enemyTargetPostion;
            localSpeed = (float)0;
            Attack();
            ((UnityEngine.Component)this).rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
        } else {
            ((UnityEngine.Component)model).animation[((UnityEngine.Object)attackAnim).name].layer = -1;
            // Restores the walking speed and constraints saved in Start once the player is more
            // than 4 units away.
            localSpeed = tempspeed;
            ((UnityEngine.Component)this).rigidbody.constraints = tempconstraints;
        }
    }

    /// <summary>
    /// Called every frame in range. Each call spawns a muzzle flame, plays the shot sound and casts
    /// a ray at BaseGun. A hit on a Player-tagged collider costs 0.08 health, about 4.8 per second
    /// at 60 frames per second.
    /// </summary>
    public virtual void Attack() {
        if (!((UnityEngine.Component)model).animation.IsPlaying(((UnityEngine.Object)attackAnim).name) && !((UnityEngine.Component)model).animation.IsPlaying("Daying_on_belt") && !((UnityEngine.Component)model).animation.IsPlaying("MRG_Daying_squat") && !((UnityEngine.Component)model).animation.IsPlaying("Daying_squat")) ((UnityEngine.Component)model).animation[((UnityEngine.Object)attackAnim).name].layer = 1;
        ((UnityEngine.Component)model).animation.Play(((UnityEngine.Object)attackAnim).name);
        UnityEngine.GameObject fl;
        fl = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(flame, ((UnityEngine.Component)posGo).transform.position, ((UnityEngine.Component)posGo).transform.rotation));
        // The flame lasts only a tiny delay before it is destroyed.
        UnityEngine.Object.Destroy(fl, 7e-05f);
        ((UnityEngine.Component)this).audio.PlayOneShot(SoundGun, (float)1);
        ((UnityEngine.Component)this).animation.CrossFade(((UnityEngine.Object)idleAnim).name, 0.2f);
        ((UnityEngine.Component)model).animation.Stop(((UnityEngine.Object)idleAnim).name);
        UnityEngine.Vector3 forward;
        forward = ((UnityEngine.Component)checkHitByEnemy).transform.position - ((UnityEngine.Component)this).transform.position;
        UnityEngine.Vector3 pos;
        pos = ((UnityEngine.Component)posGo).transform.position;
        UnityEngine.RaycastHit hit;
        hit = (default(UnityEngine.RaycastHit));
        int randomSound;
        randomSound = UnityEngine.Random.Range(0, 5);
        bool PlayerIsHit;
        // The ray starts at posGo but aims from this transform toward BaseGun. It has no length
        // limit and reports the first collider it meets.
        PlayerIsHit = UnityEngine.Physics.Raycast(pos, forward, out hit);
        if (PlayerIsHit && ((UnityEngine.Component)hit.collider).tag == "Player") {
            GameController.playerHealth -= 0.08f;
            UnityEngine.Vector3 incoming;
            incoming = hit.point - ((UnityEngine.Component)this).transform.position;
            UnityEngine.Vector3 reflection;
            reflection = UnityEngine.Vector3.Reflect(incoming, hit.normal);
            UnityEngine.Debug.DrawLine(pos, hit.point, UnityEngine.Color.red);
            UnityEngine.Debug.DrawRay(hit.point, reflection, UnityEngine.Color.green);
        }
    }

    /// <summary>
    /// Needs an object named machine_gun_fire with an AudioSource, or the call throws.
    /// </summary>
    public virtual void EnemySound() => UnityEngine.GameObject.Find("machine_gun_fire").audio.mute = false;
}
