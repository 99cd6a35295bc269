using System;
using UnityEngine;


/// <summary>
/// Moves toward target with the height offset added, so it climbs away.
/// </summary>
[Serializable]
public class HeliAIReturn : MonoBehaviour
{
    public float verticalDistance;
    public float maxMovementSpeed;

    public Transform target;


    [NonSerialized]
    public static bool heliDepart;
    public GameObject heliChild;

    public virtual void Start()
    {
        // Resetting heliDepart here lets bullets be destroyed on a same-tag hit again until HeliAI
        // sets the flag.
        heliDepart = false;
    }

    public virtual void Update()
    {
        var direction = target.position - transform.position;
        direction.y += verticalDistance;

        transform.position = transform.position + Vector3.ClampMagnitude(direction*Time.deltaTime,
            maxMovementSpeed*Time.deltaTime);

        // Cleared every frame, so the troop flag stays off while this component runs.
        HeliAI.heliEnemiesJumpOut = false;
    }
}
