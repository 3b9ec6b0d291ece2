/*
 * Counts rockets; SetPickUps adds to the count, and Awake registers the controller in
 * RefController.
 */
using UnityEngine;

public class PickUpsController : MonoBehaviour {

	private int pickUps;//rockets collected

	void Awake(){
		Singleton<RefController>.Instance.pickUpsController_ref = this;
	}

	public int GetPickUps(){
		return pickUps;
	}

	public void SetPickUps(int value){
		pickUps += value;
	}
}
