using UnityEngine;

/// <summary>
/// A spawn point of WaveManager. Spawn puts one copy of the enemy prefab, tagged Enemy so that
/// WaveManager counts it, at this object's position.
/// </summary>
[System.Serializable]
public class Spawner : MonoBehaviour {

	public GameObject enemy;

	public void Spawn () {
		Instantiate(enemy, transform.position, transform.rotation);
	}

	// Each Spawn is immediate, so at the end of a wave nothing is left pending to stop.
	public void Reset () {
	}
}
