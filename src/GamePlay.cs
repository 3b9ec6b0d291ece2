/*
 * Runs one timed level: while targets remain a countdown runs, and reaching below zero pauses the
 * game and shows the failed panel, while knocking the target count down to zero shows the clear
 * panel after a delay. Awake stores this instance in the RefController singleton so other scripts
 * can reach it. Fire spawns a projectile at the FirePosition-tagged object and pushes it forward
 * harder the faster the car goes. The missile button fires a rocket, spends one pickup and then
 * refreshes its own enabled state from the pickup count. Pausing is done throughout by setting
 * Time.timeScale to zero.
 */
using UnityEngine;
using System;

public class GamePlay : MonoBehaviour {

	private float carSpeed;

	public GameObject bullet_prefab;//bullet_prefab
	public GameObject bullet_rocket_prefab;

	public GameObject level_failed_panel;//popups
	public GameObject level_clear_panel;//popups

	private Model modelInstance;//model
	public GameObject model;

	public float timerMax = 20;
	private float timer;
	public GameObject timer_lbl;
	public int totalTarget;//total target
	public GameObject total_target_lbl;

	public GameObject pickupsBtn;
	public GameObject fireBtn;

	public GameObject smoke_particle_prefab;

	public AudioClip fireClip;
	public AudioClip bombClip;


	public GameObject player_car_Obj;


	public GameObject weaponController;

	void Awake(){
		Singleton<RefController>.Instance.gamePlay_ref = this;
	}


	// Use this for initialization
	void Start () {
		modelInstance = model.GetComponent<Model>();
		timer = timerMax;
		Time.timeScale = 1;

		total_target_lbl.GetComponent<UILabel>().text = totalTarget.ToString();

		PickUps_btn_ColliderOnOff();

		GameObject admob_obj = GameObject.FindGameObjectWithTag("Admob");

		if(admob_obj != null){
			admob_obj.SendMessage("HideBanner");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.F)) {
			Fire_btn_Click();
		}

		// Once no targets remain the timer freezes, so a cleared level cannot also fail while the
		// clear panel waits to appear.
		if(totalTarget != 0)
			timer -= Time.deltaTime;

		// With timeScale at zero, deltaTime is zero, so the timer stays negative and this block
		// repeats every frame.
		if(timer < 0) {
			Time.timeScale = 0;

			level_failed_panel.SetActive(true);
			player_car_Obj.SetActive(false);

			Debug.Log("timer Zero reached !");
			Debug.Log("Level failed ********************");
		}

		// Convert.ToInt32 rounds to the nearest integer, for example 19.6 shows as 20.
		timer_lbl.GetComponent<UILabel>().text = Convert.ToInt32(timer).ToString();
	}

	public void Update_Total_Target(){
		
		if(totalTarget != 0) {
			totalTarget--;
			total_target_lbl.GetComponent<UILabel>().text = totalTarget.ToString();
		}

		if(totalTarget == 0 && timer != 0) {
			
			Debug.Log("Level Clear *********************************");

			// Invoke counts scaled time, so this 2.5 second delay would not elapse while the game
			// is paused.
			Invoke("PopUpShowDelay",2.5f);
		}
	}

	void PopUpShowDelay(){
		level_clear_panel.SetActive(true);
		player_car_Obj.SetActive(false);
		Time.timeScale = 0;
	}

	public void Check_PlayerHealth(){
		Time.timeScale = 0;
		level_failed_panel.SetActive(true);
	}

	public void Fire_btn_Click(){
		weaponController.GetComponent<WeaponLauncher>().Shoot();
	}

	void Fire(GameObject fireType){

		carSpeed = Singleton<RefController>.Instance.carControllerV2_ref.Speed;
		Transform firePosition = GameObject.FindGameObjectWithTag("FirePosition").transform;

		GameObject obj = Instantiate(fireType,firePosition.position,firePosition.rotation) as GameObject;
		// For example, speed 0 gives 25000 and speed 100 gives 32000, each multiplied by the
		// frame's deltaTime.
		obj.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * (25000+( carSpeed * 70))  * Time.deltaTime);


		if(Constants.isSoundOn() && fireType.name == bullet_prefab.name ){
			obj.audio.PlayOneShot(fireClip,1);
		}

		if(fireType.name == bullet_rocket_prefab.name ){
			
			Instantiate(smoke_particle_prefab,firePosition.position,firePosition.rotation);
			
			if(Constants.isSoundOn())
				obj.audio.PlayOneShot(bombClip,1);
		}
	}

	public void PickUps_btn_ColliderOnOff(){
		int pickupValue = Singleton<RefController>.Instance.pickUpsController_ref.GetPickUps();
		print("PickUps_btn_ColliderOnOff " + pickupValue);
		// A count of zero or less swaps in the pressed sprite and disables the collider so the
		// button cannot be clicked.
		if(pickupValue <= 0) {//turn off collider to deactivate rocket
			pickupsBtn.GetComponent<UISprite>().spriteName = "missile-pressed";
			pickupsBtn.GetComponent<BoxCollider>().enabled = false;
		} else { /// turn on collider
			pickupsBtn.GetComponent<UISprite>().spriteName = "missile";
			pickupsBtn.GetComponent<BoxCollider>().enabled = true;
		}
	}

	public void PickUps_btn_Click(){
		this.Fire(bullet_rocket_prefab);
		// The pickup is spent after the rocket is fired, then the button is refreshed to match the
		// new count.
		Singleton<RefController>.Instance.pickUpsController_ref.SetPickUps(-1);//minus
		PickUps_btn_ColliderOnOff(); //trigger again
	}

}
