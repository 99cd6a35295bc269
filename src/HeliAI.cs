using System;
using UnityEngine;


/// <summary>
/// Moves toward target and shows the rope once close. Its timers raise the static flags that other
/// scripts read.
/// </summary>
[Serializable]
public class HeliAI : MonoBehaviour
{
    public float verticalDistance;
    public float maxMovementSpeed;

    public Transform target;
    public GameObject helitarget;

    public GameObject rope;

    [NonSerialized]
    public static bool heliArrival;
    [NonSerialized]
    public static bool heliEnemiesJumpOut;

    public virtual void Start()
    {
        rope.gameObject.SetActive(false);

        // The static flags are shared, so with more than one instance the last to start or fire
        // wins.
        heliArrival = true;

        // Troops are released 11 seconds in, one second after departure begins at 10.
        Invoke("EnemiesJumpOut", 11);

        Invoke("heliReadyToFly", 10);

        Invoke("ShouldInstantiateHeliEnemy", 5f);
    }

    public virtual void Update()
    {
        var direction = target.position - transform.position;
        direction.y -= verticalDistance; //bring it down a little

        // The step eases as the distance shrinks and is capped at maxMovementSpeed per second, in
        // any direction.
        transform.position = transform.position + Vector3.ClampMagnitude(direction*Time.deltaTime,
            maxMovementSpeed*Time.deltaTime);
        print(Vector3.Distance(target.position, gameObject.transform.position));
        // Because the step shrinks with distance, reaching this 0.007 threshold of the point it
        // heads for, verticalDistance below target, can take a while.
        if (Vector3.Distance(target.position - Vector3.up*verticalDistance, gameObject.transform.position) < 0.007f)
        {
            rope.gameObject.SetActive(true);
        }
    }

    public virtual void heliReadyToFly()
    {
        heliArrival = false;
        HeliAIReturn.heliDepart = true; //arrival is past, time to get leave
    }


    public virtual void EnemiesJumpOut()
    {
        heliEnemiesJumpOut = true;
    }

    public virtual void ShouldInstantiateHeliEnemy()
    {
    }
}
