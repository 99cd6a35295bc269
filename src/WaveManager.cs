using UnityEngine;
using System.Collections;

[System.Serializable]
public class WaveManager : MonoBehaviour {
	public GameObject[] SpawnerList;
	public int WaveNum;  //max wave
	/// <summary>
	/// Indexed by WaveNum. Past the last index, NumEnemyInWaveMax keeps its previous value.
	/// </summary>
	public int[] NumEenemyWave;  //max wave
	public int NumEnemyInWaveMax; //max enemy in 1 wave


	public int NumEnemyMaxInScene = 5; //max enemy in Screen
	public float TimeSpawn = 3; //delat time between 1 enemy spawn to another
	public float TimeBeforeStartWave = 7; //delat time when next wave coming
	
	private int NumEnemy;

	private Spawner[] spawner;
	
	void Start () {
		lastSpawnTime = Time.time;
		spawnenable = true;
		// Starts at 1, so NumEenemyWave[0] is never read as a wave size.
		WaveNum = 1;
		//+1 to not the same with menu so don't have to count -1 to play level 1
		
		//get spawner to spawn
	 	spawner = new Spawner[SpawnerList.Length];
		for (int i =0; i < SpawnerList.Length ; i ++)
				spawner [i] = SpawnerList [i].gameObject.GetComponent (typeof(Spawner)) as Spawner;
	}
	
	
	//timer for enemy spawn
	private float lastSpawnTime;
	private bool spawnenable = true; //to reset spawn counter
	
	void Update () {
		//only spawn when spawn enable
		if(spawnenable){
			//increse max enemy every next wave from array
			if(WaveNum < NumEenemyWave.Length)
				NumEnemyInWaveMax = NumEenemyWave[WaveNum];
			
			//enable spawner to spawn
			bool Spawning = false;
			
			//get all enemy in game count 
			GameObject[] EnemyInScene = GameObject.FindGameObjectsWithTag ("Enemy");
			
			//spawn a wave when Enemy in game is more than max wave and enemy in wave not less than max enemy
			if (NumEnemy >= NumEnemyInWaveMax && EnemyInScene.Length <= 0) {
				// A wave ends only when its quota is spawned and no object tagged Enemy remains.
				// NextWave clears spawnenable before its first wait, so only one coroutine starts
				// per wave.
				StartCoroutine(NextWave());
			}
			
			//delay spawn not instant
			if (Time.time > lastSpawnTime + TimeSpawn){
				Spawning = true;
				lastSpawnTime = Time.time;
			}
			
			// Num also counts this tick's spawns. With cap 5, 3 enemies present and 4 spawners,
			// only 2 spawn.
			int Num = EnemyInScene.Length;
			//loop all spawner to enable spawn, unless a wave ended just above
			if(Spawning && spawnenable){
				for (int i=0; i < spawner.Length ; i++){
					//don't spawn if too many enemy , less worked make many enemy suddenly every spawner spawn
					if(Num < NumEnemyMaxInScene && NumEnemy < NumEnemyInWaveMax){
						spawner[i].Spawn ();
						NumEnemy ++;
						Num ++;
					}//end if
				}//end for
			}//end if
		}//end if
	}
	
	//IEnumerator : Function wait to complete then run next code
	IEnumerator NextWave () {
		//disable spawnenable to wait for next wave spawn
		spawnenable = false;
		//next wave
		WaveNum ++;
		//increase enemy spawn number in each wave
		if(WaveNum < NumEenemyWave.Length)
				NumEnemyInWaveMax = NumEenemyWave[WaveNum];
		
		
		//loop to stop spawn point spawning
		for(int i=0; i<spawner.Length ; i++){
			// Spawners are reset before the counter is zeroed and the pause begins.
			spawner[i].Reset();
		}
		
		//reset NumEnemy spawn before next wave begin
		NumEnemy = 0;
		
		//found GameUI to call ShowMessage function
		//Complete wave massage
		if(FindObjectOfType(typeof(GameUI)))
			((GameUI)FindObjectOfType(typeof(GameUI))).ShowMessage("WAVE COMPLETE",4);
		//Delay time between 2 waves
		yield return new WaitForSeconds(TimeBeforeStartWave);
		//Next wave massage
		if(FindObjectOfType(typeof(GameUI)))
			((GameUI)FindObjectOfType(typeof(GameUI))).ShowMessage("NEXT WAVE",3);
		//delay time before begin next wave
		yield return new WaitForSeconds(2);
		//enable spawnenable to spawn
		spawnenable = true;
	}
}
