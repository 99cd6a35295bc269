/*
 * Spins backFan about its local x axis at wingsSpeed degrees per second, set to 1000 in the
 * constructor.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliBackWingSpin : MonoBehaviour
{
    public GameObject backFan;
    public float wingsSpeed;

    public HeliBackWingSpin()
    {
        wingsSpeed = 1000;
    }

    public virtual void Update()
    {
        backFan.transform.Rotate(wingsSpeed * Time.deltaTime, 0, 0);

    }
}
