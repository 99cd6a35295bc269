using UnityEngine;

/// <summary>
/// Hit points of the object it is on. Each ApplyDamage takes the damage from HP and pushes the
/// object by the given vector; at zero or below the object is destroyed.
/// </summary>
[System.Serializable]
public class DamageManager : MonoBehaviour {

	public int HP = 100;

	public void ApplyDamage (int damage, Vector3 velocity) {
		HP -= damage;
		if (rigidbody)
			rigidbody.AddForce(velocity);
		if (HP <= 0)
			Destroy(gameObject);
	}
}
