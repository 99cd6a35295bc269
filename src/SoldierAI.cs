/// <summary>
/// Drives one enemy soldier toward the player and attacks when it is close. Each frame, Update
/// turns the model toward the player and moves it forward by localSpeed while it is more than 2
/// units away. Within 4 units it looks up the object named BaseGun, faces it, stops, freezes the
/// rigidbody and calls Attack. Attack plays the attack animation, spawns a brief flame at posGo,
/// plays the gun sound and raycasts toward BaseGun, taking health from GameController.playerHealth
/// when the ray hits the player. Start must run first, because it saves the speed and constraints
/// that are restored once the player is more than 4 units away.
/// </summary>
[System.Serializable]
public class SoldierAI : UnityEngine.MonoBehaviour {
    public float attackDist = 1;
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
    /// <summary>
    /// Hold the inspector speed and constraints so Update can restore them after an attack.
    /// </summary>
    private float tempspeed;
    private UnityEngine.RigidbodyConstraints tempconstraints;
    public float localSpeed = 0.8f;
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
        tempconstraints = rigidbody.constraints;
        model.animation[moveAnim.name].wrapMode = UnityEngine.WrapMode.Loop;
        model.animation[attackAnim.name].wrapMode = UnityEngine.WrapMode.Once;
    }

    public virtual void Update() {
        // The else belongs to the inner if. Beyond 2 units, the walk animation is stopped while a
        // death clip plays, and otherwise the soldier chases. Within 2 units nothing in this
        // statement runs.
        if (!(UnityEngine.Vector3.Distance(model.position, player.position) <= 2)) if (model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat")) model.animation.Stop(moveAnim.name);
        else {
            model.rotation = UnityEngine.Quaternion.Slerp(model.rotation, UnityEngine.Quaternion.LookRotation(player.position - model.position), UnityEngine.Time.deltaTime * 9);
            model.eulerAngles = new UnityEngine.Vector3(0, model.eulerAngles.y, 0);
            // Moves along the model's local forward axis at localSpeed units per second, using
            // MovePosition so the rigidbody's interpolation and collisions apply.
            UnityEngine.Vector3 step = model.TransformDirection(0, 0, localSpeed);
            rigidbody.MovePosition(rigidbody.position + step * UnityEngine.Time.deltaTime);
            model.animation.Play(moveAnim.name);
        }
        // This range includes exactly 4 units. Because the walk block above stops at 2, the
        // soldier between 2 and 4 units both walks and attacks in the same frame.
        if (!(UnityEngine.Vector3.Distance(model.position, player.position) > 4)) {
            // The target is looked up by name every frame in range. If no active object is named
            // BaseGun, Find returns null and the transform access throws.
            target = UnityEngine.GameObject.Find("BaseGun").transform;
            UnityEngine.Vector3 enemyTargetDirection = target.transform.position - transform.position;
            UnityEngine.Quaternion enemyTargetRotation = UnityEngine.Quaternion.LookRotation(enemyTargetDirection * 2);
            checkHitByEnemy = UnityEngine.GameObject.Find("BaseGun").transform;
            enemyTargetRotation.x = 0;
            enemyTargetRotation.z = 0;
            transform.rotation = enemyTargetRotation;
            // Zero speed plus FreezeAll keep the soldier in place while it fires. The else branch
            // undoes both.
            localSpeed = 0;
            Attack();
            rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezeAll;
        } else {
            // A layer of -1 takes the attack clip below the walk animation's layer, so walking
            // wins once the player leaves range.
            model.animation[attackAnim.name].layer = -1;
            // Restores the walking speed and constraints saved in Start once the player is more
            // than 4 units away.
            localSpeed = tempspeed;
            rigidbody.constraints = tempconstraints;
        }
    }

    /// <summary>
    /// Update calls this on every frame the player is within 4 units, so each step below repeats at
    /// frame rate.
    /// </summary>
    public virtual void Attack() {
        // Only the layer assignment is conditional. Play, the flame spawn, the sound and the
        // raycast below run on every call.
        if (!model.animation.IsPlaying(attackAnim.name) && !model.animation.IsPlaying("Daying_on_belt") && !model.animation.IsPlaying("MRG_Daying_squat") && !model.animation.IsPlaying("Daying_squat")) model.animation[attackAnim.name].layer = 1;
        model.animation.Play(attackAnim.name);
        UnityEngine.GameObject flameInstance = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(flame, posGo.transform.position, posGo.transform.rotation);
        // A delay of 0.00007 seconds is shorter than a frame, so each flame appears for about one
        // frame.
        UnityEngine.Object.Destroy(flameInstance, 7e-05f);
        audio.PlayOneShot(SoundGun, 1);
        animation.CrossFade(idleAnim.name, 0.2f);
        model.animation.Stop(idleAnim.name);
        UnityEngine.Vector3 forward = checkHitByEnemy.transform.position - transform.position;
        UnityEngine.Vector3 pos = posGo.transform.position;
        UnityEngine.RaycastHit hit;
        // The integer overload of Random.Range excludes the upper bound, giving 0 to 4.
        int randomSound = UnityEngine.Random.Range(0, 5);
        // Casts from the muzzle point toward BaseGun with no distance limit and reports the first
        // collider it meets.
        bool hasHit = UnityEngine.Physics.Raycast(pos, forward, out hit);
        if (hasHit && hit.collider.tag == "Player") {
            // This takes 0.08 health per hitting frame from the static on GameController. The
            // PlayerProperties value is not touched here.
            GameController.playerHealth -= 0.08f;
            UnityEngine.Vector3 incoming = hit.point - transform.position;
            UnityEngine.Vector3 reflection = UnityEngine.Vector3.Reflect(incoming, hit.normal);
            // These lines are drawn only in the editor's Scene view and have no effect in a build.
            UnityEngine.Debug.DrawLine(pos, hit.point, UnityEngine.Color.red);
            UnityEngine.Debug.DrawRay(hit.point, reflection, UnityEngine.Color.green);
        }
    }

    /// <summary>
    /// Finds the object by name on each call. If no active object has that name, Find returns null
    /// and the audio access throws.
    /// </summary>
    public virtual void EnemySound() => UnityEngine.GameObject.Find("machine_gun_fire").audio.mute = false;
}
