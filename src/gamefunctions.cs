using UnityEngine;

[System.Serializable]

public class gamefunctions : MonoBehaviour {
	
	/*======
	the enemy heli posisions follows:
	
	    1       2         3
	    
	         bracks
	     
	    4       5        6
	    
	    7       8        9
	    
	         trees
	        
	    10      11        12
	    
	================*/
	
	public GameObject heli1;
    public GameObject heli2;
	public GameObject heli3;	
	public GameObject heli4;
	public GameObject heli5;
	public GameObject heli6;
	public GameObject heli7;
	public GameObject heli8;
	public GameObject heli9;
	public GameObject heli10;
	public GameObject heli11;
	public GameObject heli12;
	
	public void Start () {
		
		// Only the first wave, positions 1 to 3, starts active.
		heli1.SetActive(true);
		heli2.SetActive(true);
		heli3.SetActive(true);
		
		
	}

	public void Update () {
		
		// A destroyed GameObject tests as false, so positions 4 to 6 appear once all three are
		// gone, 7 to 9 once those are, and 10 to 12 last. A row is switched on only while all of
		// it is still there: a destroyed one can't be switched on.
		if(!heli1  && !heli2 && !heli3 && heli4 && heli5 && heli6){
		heli4.SetActive(true);
		heli5.SetActive(true);
		heli6.SetActive(true);		
		}
		if(!heli4 && !heli5 && !heli6 && heli7 && heli8 && heli9){
		heli7.SetActive(true);
		heli8.SetActive(true);
		heli9.SetActive(true);
		}
		if(!heli7 && !heli8 && !heli9 && heli10 && heli11 && heli12){
		heli10.SetActive(true);
		heli11.SetActive(true);
		heli12.SetActive(true);
		}
		
	}
}
