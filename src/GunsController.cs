using UnityEngine;

public class GunsController : MonoBehaviour {

	public GameObject[] total_Guns;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/**
		Image array
		0 - machine Gun
		1 - Mono Gun
		2 - Sprint Gun
		3 - Storm Gun


	*/

	public int Current_Active_Gun(){

		for (int i = 0; i < total_Guns.Length; i++) {//4 gun available

			if(total_Guns[i].activeInHierarchy) {
				return i; //return the current active gun
			}

		}

		// Reached only when no gun is active; 123 lies outside the listed indices 0 to 3.
		return 123;//return as false to start again

	}
}
