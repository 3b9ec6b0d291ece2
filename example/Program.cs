/*
 * Runs one level with one target and twenty seconds. It fires the gun, lands a bullet, takes both
 * pickups and fires rockets until the button's collider is disabled, then crashes into traffic and
 * counts frames until time stops.
 */
using System;
using UnityEngine;

// The start: plays one level, doing the engine's part.
public class Program : Level {

	Program() : base(1, 20){}

	static void Main() => new Program().Play();

	void Play(){
		Engine.Frame(0.1f);
		Show("start, banner hidden " + banner.hidden);
		Input.keyDown = KeyCode.F;
		Engine.Frame(0.1f);
		Hit(enemies[0], GameObject.FindGameObjectWithTag("Bullet"));
		Show("bullet hit");
		foreach(var pickup in pickups) Take(player, pickup);
		Show("pickups taken");
		// NGUI clicks only an enabled collider
		while(gamePlay.pickupsBtn.GetComponent<BoxCollider>().enabled) {
			gamePlay.PickUps_btn_Click();
			Hit(enemies[0], GameObject.FindGameObjectWithTag("BulletRocket"));
			Show("rocket hit");
		}
		Hit(player, traffic);
		int frames = 0;
		// Counts frames until timeScale reaches zero, which the level uses as its stop.
		for(; Time.timeScale > 0; frames++) Engine.Frame(0.1f);
		Show($"crash, paused after {frames} frames, level clear {gamePlay.level_clear_panel.activeInHierarchy}, active gun {guns.Current_Active_Gun()}");
	}

	void Show(string step) => Console.WriteLine($"{step}: {this}");
}
