using UnityEngine;

public class CollisionController : MonoBehaviour {

	public int enemyDestroyWithBullet = 2;
	public int enemyDestroyWithMissile = 50;


	/// <summary>
	/// This car's tag picks the handler; the other object's tag or name decides the damage.
	/// </summary>
	void OnCollisionEnter(Collision col){

		//if this car is AI and get hit by Missile or Bullet
		if(gameObject.tag == "AI") {
			print(" bullet collision with enemy car");
			EnemyHealth(col.gameObject);

		}

		//If this car is Player 
		if(gameObject.tag == "Player"){
			PlayerHealth(col.gameObject);
		}


	
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "PickUps" && gameObject.tag == "Player") {
			// The trigger sits on a child, so the whole pickup is hidden by deactivating its
			// parent.
			col.gameObject.transform.parent.gameObject.SetActive(false);
			//and adjust pickups Player Set own
			Singleton<RefController>.Instance.pickUpsController_ref.SetPickUps(1);
			Singleton<RefController>.Instance.gamePlay_ref.PickUps_btn_ColliderOnOff();
		}
	}


	void EnemyHealth(GameObject gameObj){
		//if hit by Bullet===========================
		if(gameObj.tag == "Bullet") {
			print("Bullet  *******************");
			GameObject.Destroy(gameObj);
			gameObject.GetComponent<EnemyCarController>().Update_EnemyHealth(enemyDestroyWithBullet);
		}
		//if hit by Bullet Rocket===========================
		if(gameObj.tag == "BulletRocket") {
			print("Bullet Rocket *******************");
			GameObject.Destroy(gameObj);
			gameObject.GetComponent<EnemyCarController>().Update_EnemyHealth(enemyDestroyWithMissile);
		}
	}

	void PlayerHealth(GameObject gameObj){
		// Only the text before the first underscore is compared, so "TrafficAICar_2" matches; a
		// name without an underscore is compared whole.
		string[] str = gameObj.name.Split(new char[] {'_'});
		if(	str[0] == "TrafficAICar") {
			gameObject.GetComponent<PlayerCarController>().Update_PlayerHealth(10);
		}


	}
}
