/*
 * Tests a two-target, three-second level through the static engine, each test on a fresh Level.
 * The constructor runs one zero-length frame so every script has woken and started. Hits, pickups
 * and button clicks are driven directly, and results are read mostly through Level.ToString.
 * AssertEnded checks that a panel is shown, the player is hidden and time is paused.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;
using static UnityEngine.Engine;

// The engine is static: one class runs its tests one by one.
public class GameTests : Level {

	GamePlay g;

	public GameTests() : base(2, 3){
		g = gamePlay;
		Frame(0);
	}

	void AssertEnded(GameObject panel) => True(panel.activeInHierarchy && !player.activeInHierarchy && Time.timeScale == 0);

	[Fact]
	public void LevelStarts(){
		Equal("timer 3, targets 2, enemy 100, player 100, pickups 0, missile-pressed False", ToString());
		True(banner.hidden);
	}

	[Fact]
	public void Countdown(){
		// A quarter second in, the label should still read 3, and half a second in it should read
		// 2; three more seconds end the level as failed.
		Frame(0.25f);
		StartsWith("timer 3,", ToString());
		Frame(0.25f);
		StartsWith("timer 2,", ToString());
		Frame(3);
		AssertEnded(g.level_failed_panel);
	}

	[Fact]
	public void FiringTheGun(){
		Input.keyDown = KeyCode.F;
		Frame(0);
		NotNull(GameObject.FindGameObjectWithTag("Bullet"));
	}

	[Fact]
	public void HittingEnemies(){
		var bullet = GameObject.Instantiate(g.bullet_prefab, default, default);
		var rocket = g.bullet_rocket_prefab;//only its tag counts
		Hit(enemies[0], bullet);
		Hit(enemies[0], traffic);
		Hit(enemies[0], rocket);
		// A bullet, a traffic car and a rocket together take the enemy from 100 to 48.
		Contains("enemy 48,", ToString());
		DoesNotContain(bullet, objects);
		foreach(var enemy in enemies) Hit(enemy, rocket);
		Contains("targets 1,", ToString());
		Frame(1);
		Hit(enemies[1], rocket);
		// After the last kill, 2.25 seconds leave the clear panel hidden and 2.5 seconds show it.
		Frame(2.25f);
		False(g.level_clear_panel.activeInHierarchy);
		Frame(0.25f);
		AssertEnded(g.level_clear_panel);
	}

	[Fact]
	public void CrashingIntoTraffic(){
		Hit(player, enemies[0]);
		// One enemy hit and nine traffic hits leave the player at 10, and the next traffic hit
		// fails the level.
		for(int i = 0; i < 9; i++) Hit(player, traffic);
		Contains("player 10,", ToString());
		False(g.level_failed_panel.activeInHierarchy);
		Hit(player, traffic);
		True(g.level_failed_panel.activeInHierarchy);
	}

	[Fact]
	public void TakingPickUps(){
		Take(enemies[0], pickups[0]);
		Take(player, pickups[1]);
		True(pickups[0].activeInHierarchy);
		False(pickups[1].activeInHierarchy);
		EndsWith("pickups 1, missile True", ToString());
	}

	[Fact]
	public void FiringRockets(){
		Take(player, pickups[0]);
		Take(player, pickups[1]);
		Frame(0.5f);
		g.PickUps_btn_Click();
		var rocket = GameObject.FindGameObjectWithTag("BulletRocket");
		Equal(2, rocket.transform.position.z);
		Equal(16000, rocket.GetComponent<Rigidbody>().force.z);
		EndsWith("pickups 1, missile True", ToString());
		Constants.soundOn = false;
		g.PickUps_btn_Click();
		Constants.soundOn = true;
		EndsWith("pickups 0, missile-pressed False", ToString());
		Equal(2, objects.FindAll(o => o.tag == "Smoke").Count);
	}

	[Fact]
	public void ActiveGun(){
		Equal(2, guns.Current_Active_Gun());
		guns.total_Guns[2].SetActive(false);
		// 123 is the expected answer when no gun is active.
		Equal(123, guns.Current_Active_Gun());
	}
}
