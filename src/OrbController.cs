using UnityEngine;

/// <summary>
/// While isFire is set, PlayerProperties takes health from the player every frame.
/// </summary>
[System.Serializable]
public class OrbController : MonoBehaviour {

	[System.NonSerialized]
	public static bool isFire;
}
