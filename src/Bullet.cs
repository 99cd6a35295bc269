/*
 * A projectile that, on its first frame and then every frame, casts a ray of Raylength units along
 * its forward direction and reacts to the first collider hit whose tag differs from its own. On
 * such a hit it spawns a tag-chosen particle, applies Damage through DamageManager, and then runs
 * tag-specific effects: decrementing static helicopter health counters shared by every bullet,
 * spawning surface particles, or playing a death animation. Helicopter kills also decrement a
 * HeliInstantiate counter and remove the helicopter objects. If no hit destroys it first, the
 * bullet expires after LifeTime seconds.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class Bullet : MonoBehaviour
{
    /// <summary>
    /// Paired by index with HitTagLists; if the two arrays differ in length or are empty, no hit
    /// particle is spawned at all.
    /// </summary>
    public GameObject[] ParticleHit;

    /// <summary>
    /// Tags compared with the hit collider's tag; the index of the first match selects the
    /// ParticleHit entry to spawn.
    /// </summary>
    public string[] HitTagLists;

    /// <summary>
    /// Seconds until Start's timed Destroy; whole seconds only, since the field is an int.
    /// </summary>
    public int LifeTime = 3;

    /// <summary>
    /// Maximum ray distance in world units, cast once per frame ahead of the bullet's current
    /// position.
    /// </summary>
    public int Raylength = 100;

    public int Damage = 100;

    public int ForceHit = 1000;

    /// <summary>
    /// Spawned when a helicopter counter drops to zero or below and kept for 2 s; prefabExplosion2
    /// is the smaller effect for hits that leave the counter positive, kept for 1.5 s.
    /// </summary>
    public GameObject prefabExplosion;
    public GameObject prefabExplosion2;
    /// <summary>
    /// The water, dirt and metal prefabs match the tags water, beachdirt and metalthings, and each
    /// is kept for 2 s.
    /// </summary>
    public GameObject prefabwater;
    public GameObject prefabdirt;
    public GameObject prefabmetal;
    public float[] gunheliPower;
    [NonSerialized]
    public static int heliPower = 25;
    /// <summary>
    /// Holds only the most recent kill explosion; each kill overwrites it, and Destroy already
    /// schedules that instance's removal.
    /// </summary>
    private GameObject explosion;


    /// <summary>
    /// Looks for DamageManager only on the collider's own GameObject, so a collider on a child
    /// without that component takes no damage; the direction passed is forward scaled by 50.
    /// </summary>
    public virtual void HitTarget(Collider collision)
    {
        if (collision.gameObject.GetComponent(typeof (DamageManager)))
            ((DamageManager) collision.gameObject.GetComponent(typeof (DamageManager))).ApplyDamage(Damage,
                transform.forward*50);
    }

    /// <summary>
    /// Casting once here lets a bullet spawned inside a target's range hit before its first Update,
    /// and the timed Destroy limits how long a miss lives.
    /// </summary>
    public virtual void Start()
    {
        RayShoot();
        Destroy(gameObject, LifeTime);
    }

    public virtual void Update()
    {
        // The hit can be up to Raylength ahead of the visible bullet, so a target is struck before
        // the bullet model reaches it.
        RayShoot();
        // Without a Rigidbody the forward stays as spawned, so the ray keeps pointing the original
        // way.
        if (GetComponent<Rigidbody>() != null)
        {
            // Turning forward to match velocity keeps the ray along the flight path; under
            // gravity, for example, the ray tilts further down each frame.
            transform.forward = Vector3.Normalize(GetComponent<Rigidbody>().velocity);
        }
    }

    public virtual void ParticleHitted(RaycastHit hit)
    {
        // Both arrays must be non-empty and of equal length; otherwise this method does nothing.
        if (ParticleHit.Length > 0 && HitTagLists.Length == ParticleHit.Length)
        {
            // Starting at 0 means an unmatched tag falls back to the first particle: with
            // HitTagLists {"Untagged","water"} and a hit on "metalthings", ParticleHit[0] spawns.
            var tagIndex = 0;

            for (var runner = 0; runner < HitTagLists.Length; runner++)
            {
                if (hit.collider.tag == HitTagLists[runner])
                {
                    tagIndex = runner;
                    // Breaking on the first match means that if a tag is listed twice, only its
                    // earlier entry is ever used.
                    break;
                }
            }

            var clone = (GameObject) Instantiate(ParticleHit[tagIndex], hit.point, Quaternion.identity);

            // The particle is spawned unrotated, then turned to face out along the surface normal,
            // and it is removed after 1 s.
            clone.transform.forward = hit.normal;
            Destroy(clone, 1);
        }
    }

    public virtual void RayShoot()
    {
        var hit = new RaycastHit();

        // The extra hit.collider check means the block only runs on a real collider hit; a miss
        // leaves the bullet alive for the next frame.
        if (
            Physics.Raycast(transform.position,
                transform.forward,
                out hit, Raylength) && hit.collider)
        {
            // A collider that shares the bullet's own tag gets no particle, no damage and no tag
            // effect.
            if (hit.collider.tag != gameObject.tag)
            {
                // The generic particle and DamageManager damage run before any tag-specific
                // effect, so a tagged target gets both.
                ParticleHitted(hit);
                HitTarget(hit.collider);


                // Each Heli tag is checked in its own if, but a collider has only one tag, so at
                // most one block runs. Every hit removes one point whatever Damage is: with
                // helihealth1 at 3, the first two hits leave 2 and 1 and spawn the small
                // explosion, and the third reaches 0 and takes the kill branch.
                if (hit.collider.tag == "Heli11")
                {
                    // The counter is static, so all bullets and every object tagged Heli11 share
                    // it.
                    HeliMainWingSpinMachineGun.helihealth1--;
                    if (HeliMainWingSpinMachineGun.helihealth1 > 0)
                    {
                        var hitInstance = (GameObject) Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        // Once the counter is at or below zero, every further hit on an active
                        // Heli11 collider takes this branch again and decrements
                        // watchAttackCount11 again.
                        --HeliInstantiate.watchAttackCount11;

                        explosion = (GameObject) Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2);

                        // Deactivating first removes the hit object from FindWithTag's results,
                        // because that call returns only active objects. The lookup then returns
                        // another active object tagged Heli11, if any, and destroys it.
                        hit.collider.gameObject.SetActive(false);
                        var flyingPrefab = GameObject.FindWithTag("Heli11");
                        Destroy(flyingPrefab);
                    }
                }

                // Heli12 to Heli22 repeat the Heli11 block with their own counters, so a change to
                // one block has to be copied to all twelve.
                if (hit.collider.tag == "Heli12")
                {
                    HeliMainWingSpinMachineGun.helihealth2--;
                    if (HeliMainWingSpinMachineGun.helihealth2 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount12;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli12");
                        Destroy(flyingPrefab);
                    }
                  
                }
         

                // Heli13 uses helihealth3 and watchAttackCount13: the health index is the tag
                // number minus ten, while the attack-count name keeps the full tag number.
                if (hit.collider.tag == "Heli13")
                {
                    HeliMainWingSpinMachineGun.helihealth3--;
                    if (HeliMainWingSpinMachineGun.helihealth3 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount13;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli13");
                        Destroy(flyingPrefab);
                    }
                   
                }

                if (hit.collider.tag == "Heli14")
                {
                    HeliMainWingSpinMachineGun.helihealth4--;
                    if (HeliMainWingSpinMachineGun.helihealth4 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount14;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli14");
                        Destroy(flyingPrefab);
                    }
                    
                }

                if (hit.collider.tag == "Heli15")
                {
                    HeliMainWingSpinMachineGun.helihealth5--;
                    if (HeliMainWingSpinMachineGun.helihealth5 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount15;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli15");
                        Destroy(flyingPrefab);
                    }
                 
                }

                if (hit.collider.tag == "Heli16")
                {
                    HeliMainWingSpinMachineGun.helihealth6--;
                    if (HeliMainWingSpinMachineGun.helihealth6 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount16;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli16");
                        Destroy(flyingPrefab);
                    }
                   
                }

                if (hit.collider.tag == "Heli17")
                {
                    HeliMainWingSpinMachineGun.helihealth7--;
                    if (HeliMainWingSpinMachineGun.helihealth7 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount17;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli17");
                        Destroy(flyingPrefab);
                    }
                }

                if (hit.collider.tag == "Heli18")
                {
                    HeliMainWingSpinMachineGun.helihealth8--;
                    if (HeliMainWingSpinMachineGun.helihealth8 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount18;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli18");
                        Destroy(flyingPrefab);
                    }
                  
                }

                if (hit.collider.tag == "Heli19")
                {
                    HeliMainWingSpinMachineGun.helihealth9--;
                    if (HeliMainWingSpinMachineGun.helihealth9 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount19;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli19");
                        Destroy(flyingPrefab);
                    }
                  
                }

                // Heli20 likewise maps to helihealth10 and watchAttackCount20.
                if (hit.collider.tag == "Heli20")
                {
                    HeliMainWingSpinMachineGun.helihealth10--;
                    if (HeliMainWingSpinMachineGun.helihealth10 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount20;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli20");
                        Destroy(flyingPrefab);
                    }
                   
                }

                // Heli21 and Heli22 go past ten and use helihealth11 and helihealth12.
                if (hit.collider.tag == "Heli21")
                {
                    HeliMainWingSpinMachineGun.helihealth11--;
                    if (HeliMainWingSpinMachineGun.helihealth11 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount21;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli21");
                        Destroy(flyingPrefab);
                    }
                   
                }

                if (hit.collider.tag == "Heli22")
                {
                    HeliMainWingSpinMachineGun.helihealth12--;
                    if (HeliMainWingSpinMachineGun.helihealth12 > 0)
                    {
                        var hitInstance = (GameObject)Instantiate(prefabExplosion2, hit.point, transform.rotation);
                        Destroy(hitInstance, 1.5f);
                    }
                    else
                    {
                        --HeliInstantiate.watchAttackCount22;
                        explosion = (GameObject)Instantiate(prefabExplosion, hit.point, transform.rotation);
                        Destroy(explosion, 2f);

                        hit.collider.gameObject.SetActive(false);

                        var flyingPrefab = GameObject.FindWithTag("Heli22");
                        Destroy(flyingPrefab);
                    }
                   
                }

                // Surface particles are added on top of the ParticleHitted effect; they take the
                // bullet's rotation rather than the surface normal.
                if (hit.collider.tag == "water")
                {
                    var particleInst = (GameObject) Instantiate(prefabwater, hit.point, transform.rotation);
                    Destroy(particleInst, 2);
                }

                if (hit.collider.tag == "beachdirt")
                {
                    var particleInst = (GameObject) Instantiate(prefabdirt, hit.point, transform.rotation);
                    Destroy(particleInst, 2);
                }

                if (hit.collider.tag == "metalthings")
                {
                    var particleInst = (GameObject) Instantiate(prefabmetal, hit.point, transform.rotation);
                    Destroy(particleInst, 2);
                }

                // This branch needs a legacy Animation component with a clip named
                // Die_knocked_backward on the hit object. Layer 4 puts the clip above lower-layer
                // animations.
                if (hit.collider.tag == "Commando41")
                {
                    hit.collider.gameObject.animation["Die_knocked_backward"].speed = 0.8f;

                    hit.collider.gameObject.animation["Die_knocked_backward"].layer = 4;

                    hit.collider.gameObject.animation.Play("Die_knocked_backward");

                    // Destroying after 0.5 s at speed 0.8 shows only 0.4 s of the clip, so any
                    // longer death clip is cut short.
                    Destroy(hit.collider.gameObject, 0.5f);
                }


            }
            // A hit that takes effect always consumes the bullet, so it can't strike again; one on a
            // same-tag collider does so too, except while heliDepart is set.
            if(HeliAIReturn.heliDepart == false || hit.collider.tag != gameObject.tag)
            Destroy(gameObject);
        }
    }
}
