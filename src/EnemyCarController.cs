/*
 * Subtracts damage from health; at zero or below it destroys the car and calls GamePlay's
 * Update_Total_Target.
 */
using UnityEngine;

public class EnemyCarController : MonoBehaviour {

	public int health = 100;

	public void Update_EnemyHealth(int damage){
		health -= damage;
		if(health <= 0) {
			Destroy(gameObject);
			Singleton<RefController>.Instance.gamePlay_ref.Update_Total_Target();
		}
	}
}
