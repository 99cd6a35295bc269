/*
 * Holds the player's ammo, armour and grenade counts and a static health value, sets them to fixed
 * starting values in Start and resetPlayerProperties, and drains health each frame while
 * OrbController.isFire is set.
 */
using UnityEngine;
[System.Serializable]
public class PlayerProperties : MonoBehaviour
{
    public PlayerRotation SPlayerRotation;
    public GameObject GunMachine;
    public GameObject RL;
    public GameObject AKGun;
    public int playerAmmos;
    public int playerArmorPower;
    public int playerGernadesHave;
    /// <summary>
    /// Static, so every instance and other scripts such as the bullet collision share this one
    /// health value.
    /// </summary>
    [System.NonSerialized]
    public static float playerHealth;

    
    public virtual void Update()
    {
        // Drains 0.1 per frame, so the rate depends on frame rate: at 60 fps that is 6 health per
        // second.
        if(OrbController.isFire)
        {
            playerHealth -= 0.1f;
        }
      
    }
    public virtual void Start()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 100;
    }

    public virtual void resetPlayerProperties()
    {
        playerAmmos = 30;
        playerArmorPower = 0;
        playerGernadesHave = 0;
        playerHealth = 100;   
    }
    public virtual void savePlayerProperties()
    { 
        print("savePlayerProperties");
    }
}
