/*
 * Takes 7 from the shared static player health whenever this object collides with a Player-tagged
 * object.
 */
using UnityEngine;

[System.Serializable]
public class MIniTanksBulletCollision : MonoBehaviour {

	public PlayerProperties playerObject;



	public virtual void OnCollisionEnter(Collision other) {
        if(other.gameObject.tag=="Player")
        {
            PlayerProperties.playerHealth-=7;
        }
	}



}
