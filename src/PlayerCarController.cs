/*
 * Awake publishes this car's CarControllerV2 through RefController; health at zero or below makes
 * GamePlay check the player.
 */
using UnityEngine;

public class PlayerCarController : MonoBehaviour {

	public int health = 100;

	void Awake(){
		Singleton<RefController>.Instance.carControllerV2_ref = gameObject.GetComponent<CarControllerV2>();
	}

	public void Update_PlayerHealth(int damage){
		health -= damage;
		if(health <= 0) {
			Singleton<RefController>.Instance.gamePlay_ref.Check_PlayerHealth();
		}
	}
}
