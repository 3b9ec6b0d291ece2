/*
 * Builds a level scene in code on the static engine and wires a GamePlay object to its prefabs,
 * panels, labels and guns. Scripts wake only on the next Engine.Frame, so callers build the level
 * first and then run frames. Hit and Take fake physics through messages, and ToString gathers the
 * values the tests compare.
 */
using UnityEngine;

// One level's scene, built in code, and its collisions.
public class Level {

	public GamePlay gamePlay;
	public AdBanner banner;
	public GameObject player, traffic;
	public GameObject[] enemies, pickups;
	public GunsController guns;

	public Level(int targets, float time){
		// Clears the scene list and pending invokes so each new level starts empty; Time and the
		// singletons are not reset here.
		Engine.Load();
		Tagged("FirePosition").transform.position = new Vector3 { z = 2 };
		player = Tagged("Player", typeof(CollisionController), typeof(PlayerCarController), typeof(CarControllerV2));
		player.GetComponent<CarControllerV2>().Speed = 100;
		enemies = new GameObject[targets];
		for(int i = 0; i < targets; i++) enemies[i] = Tagged("AI", typeof(CollisionController), typeof(EnemyCarController));
		traffic = new GameObject("TrafficAICar_1");
		pickups = new[] { Tagged("PickUps", typeof(BoxCollider)), Tagged("PickUps", typeof(BoxCollider)) };
		// Each pickup gets its own parent, so activeInHierarchy of a pickup also depends on that
		// parent.
		foreach(var pickup in pickups) pickup.transform.parent = new GameObject("PickUp").transform;
		banner = Tagged("Admob", typeof(AdBanner)).GetComponent<AdBanner>();

		// PickUpsController rides on this object and registers itself in RefController during the
		// first frame's Awake.
		var g = gamePlay = new GameObject("GamePlay", typeof(GamePlay), typeof(PickUpsController)).GetComponent<GamePlay>();
		// Prefabs stay out of Engine.objects, so tag searches find only the clones made by
		// Instantiate.
		g.bullet_prefab = Prefab("Bullet");
		g.bullet_rocket_prefab = Prefab("BulletRocket");
		g.smoke_particle_prefab = Prefab("Smoke");
		g.bombClip = new AudioClip { name = "bomb" };
		g.level_failed_panel = Inactive("LevelFailed");
		g.level_clear_panel = Inactive("LevelClear");
		g.model = new GameObject("Model", typeof(Model));
		g.timer_lbl = new GameObject("Timer", typeof(UILabel));
		g.total_target_lbl = new GameObject("Target", typeof(UILabel));
		g.pickupsBtn = new GameObject("PickUpsBtn", typeof(UISprite), typeof(BoxCollider));
		g.player_car_Obj = player;
		// Shoot clones the bullet prefab at this object's position, which is left at the origin.
		g.weaponController = new GameObject("Weapon", typeof(WeaponLauncher), typeof(GunsController));
		g.weaponController.GetComponent<WeaponLauncher>().projectile = g.bullet_prefab;
		guns = g.weaponController.GetComponent<GunsController>();
		// Only the third gun starts active, so ActiveGun expects index 2.
		guns.total_Guns = new[] { Inactive("Gun"), Inactive("Gun"), new GameObject("Gun"), Inactive("Gun") };
		g.timerMax = time;
		g.totalTarget = targets;
	}

	/// <summary>
	/// Every component of car receives OnCollisionEnter, and components without that method are
	/// skipped.
	/// </summary>
	public static void Hit(GameObject car, GameObject other) => car.SendMessage("OnCollisionEnter", new Collision { gameObject = other });

	public static void Take(GameObject car, GameObject pickup) => car.SendMessage("OnTriggerEnter", pickup.GetComponent<BoxCollider>());

	/// <summary>
	/// enemies[0] stays readable after it is destroyed, because Destroy only drops it from
	/// Engine.objects.
	/// </summary>
	public override string ToString() => $"timer {gamePlay.timer_lbl.GetComponent<UILabel>().text}, targets {gamePlay.total_target_lbl.GetComponent<UILabel>().text}, "
		+ $"enemy {enemies[0].GetComponent<EnemyCarController>().health}, player {player.GetComponent<PlayerCarController>().health}, pickups {Singleton<RefController>.Instance.pickUpsController_ref.GetPickUps()}, "
		+ $"{gamePlay.pickupsBtn.GetComponent<UISprite>().spriteName} {gamePlay.pickupsBtn.GetComponent<BoxCollider>().enabled}";

	static GameObject Tagged(string tag, params System.Type[] components) => new GameObject(tag, components) { tag = tag };

	static GameObject Inactive(string name){
		var g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	// an asset, not in the scene
	static GameObject Prefab(string tag){
		var g = Tagged(tag, typeof(Rigidbody), typeof(AudioSource));
		Engine.objects.Remove(g);
		return g;
	}
}
