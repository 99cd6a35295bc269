using System.Linq;
using UnityEngine;
using Xunit;

// The helicopter battle, in the example's scene 1.
public class BattleTests : Play {
	const float FireX = 1187, FireY = 570;
	readonly PlayerRotation turret;
	readonly HeliInstantiate waves;

	public BattleTests () {
		Battle();
		turret = Find<PlayerRotation>();
		waves = Find<HeliInstantiate>();
	}

	// Turns the turret so that the camera looks at the object.
	static void Aim (GameObject at) {
		Transform camera = GameObject.Find("Main Camera").transform;
		Find<PlayerRotation>().transform.rotation = Quaternion.LookRotation(at.transform.position - camera.position);
	}

	void Shoot (GameObject at, int shots) {
		for (int i = 0; i < shots; i++) {
			Aim(at);
			Input.Hold(FireX, FireY);
			Engine.Frame();
		}
		Input.Release();
		Engine.Frame();
	}

	// It shoots 6 health a second of game time, and not once it is down.
	[Fact]
	public void TheFirstHelicopterArrivesHoversTurnsToThePlayerAndShoots () {
		GameObject heli = waves.wayPoint1[0];
		Seconds(1.5f);
		Assert.False(heli.activeSelf);
		Seconds(5);
		Assert.True(HeliInstantiate.isRotateTowardsPlayer);
		Assert.Equal(waves.HeliSpawn[1].transform.position, heli.transform.position);
		float health = PlayerProperties.playerHealth, bar = GUI.Calls.Single(c => c.texture == "clockFG").rect.height;
		Seconds(0.5f);
		Assert.Equal(health - 3, PlayerProperties.playerHealth, 1);
		Assert.True(GUI.Calls.Single(c => c.texture == "clockFG").rect.height > bar);
		Vector3 toPlayer = turret.transform.position - heli.transform.position;
		Assert.True(Vector3.Dot(heli.transform.forward, toPlayer.normalized) > 0.98f);
		health = PlayerProperties.playerHealth;
		Time.timeScale = 0;
		Seconds(0.5f);
		Assert.Equal(health, PlayerProperties.playerHealth);
		Time.timeScale = 1;
		heli.SetActive(false);
		Seconds(0.5f);
		Assert.Equal(health, PlayerProperties.playerHealth);
	}

	// Each gun hit takes 1.2 from slot 0 of gunheliPower, truncated: 10, 8, 6, 4, 2, 0. Smoke shows
	// at 8 or less, fire at 5 or less, and at 0 the helicopter goes down.
	[Fact]
	public void GunHitsBringTheFirstHelicopterDownThroughSmokeAndFire () {
		HeliMainWingSpinMachineGun.helihealth1 = 100;
		GameObject heli = waves.wayPoint1[0];
		Seconds(6.5f);
		Shoot(heli, 3);
		Assert.Equal(4, turret.gunheliPower[0]);
		Assert.True(heli.transform.Find("Detailed Smoke").gameObject.activeSelf);
		Assert.True(heli.transform.Find("Fire1").gameObject.activeSelf);
		Shoot(heli, 2);
		Assert.Equal(0, turret.gunheliPower[0]);
		Assert.False(heli.activeSelf);
		Assert.True(turret.heli_scd1.activeSelf);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
	}

	// Wave N+1 spawns only once wave N is down and Continue pressed; the fifth ends the game.
	[Fact]
	public void TheFiveWavesComeOneAfterAnother () {
		GameObject[][] all = { waves.wayPoint1, waves.wayPoint2, waves.wayPoint3, waves.wayPoint4, waves.wayPoint5 };
		Seconds(2.5f);
		for (int w = 0; w < 5; w++) {
			Assert.All(all[w], h => Assert.True(h.activeSelf));
			foreach (GameObject h in all[w]) h.SetActive(false);
			Seconds(3.5f);
			if (w == 4) break;
			Assert.True(Shows("Wave " + (w + 2)));
			Seconds(2);
			Assert.All(all[w + 1], h => Assert.False(h.activeSelf));
			Press("texResume");
		}
		Assert.True(Shows("Congratulations"));
		Assert.Empty(Engine.Errors);
		Press("texResume");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(waves, Find<HeliInstantiate>());
	}

	// Each frame that the fire button is held: two bullets, two flashes, the guns' animation and
	// sound, however many GUI events the frame has; shells at most every 0.15 s.
	[Fact]
	public void HoldingFireShootsTheMachineGuns () {
		PlayerPrefs.SetString("SoundOn", "True");
		Input.Hold(FireX, FireY);
		Engine.Frame();
		turret.OnGUI();
		Hold(FireX, FireY, 2);
		Assert.Equal(3, Count("sound FireSound"));
		Assert.Equal(3, Count("animation Shoot on GunLeft"));
		Assert.Equal(6, Engine.SceneObjects().Count(g => g.name == "Bullet(Clone)"));
		Assert.Equal(6, Engine.SceneObjects().Count(g => g.name == "Gun Flash(Clone)"));
		Assert.Equal(2, Engine.SceneObjects().Count(g => g.name == "Shell(Clone)"));
		Assert.All(Engine.SceneObjects().Where(g => g.name == "Bullet(Clone)"), b => Assert.True(b.rigidbody.velocity.z > 1));
	}

	[Fact]
	public void TheRocketLauncherFiresOneRocketThenReloads () {
		Press("texRL");
		Assert.True(turret.SPlayerProperties.RL.activeSelf);
		Assert.False(turret.SPlayerProperties.GunMachine.activeSelf);
		Hold(FireX, FireY, 10);
		GameObject rocket = Engine.SceneObjects().Single(g => g.name == "Rocket(Clone)");
		Assert.True(rocket.rigidbody.velocity.z > 50);
		Assert.False(turret.rlRocket.activeSelf);
		Seconds(1);
		Assert.True(turret.rlRocket.activeSelf);
		Press("texSecGun");
		Assert.True(turret.SPlayerProperties.GunMachine.activeSelf);
		Assert.False(turret.SPlayerProperties.RL.activeSelf);
	}

	// The rocket's hit on a commando kills it half a second later, though a gun shot meanwhile hits
	// something else.
	[Fact]
	public void ARocketKillsTheCommandoItHit () {
		GameObject commando = Scenes.Make("Commando", null, new Vector3(0, 3, 30), "Commando41"), wall = Scenes.Make("Wall", null, new Vector3(20, 3, 30), "Terrain");
		commando.AddComponent<SphereCollider>().radius = 1;
		commando.AddComponent<Animation>().AddClip(new AnimationClip("die", 2), "Die_knocked_backward");
		wall.AddComponent<SphereCollider>().radius = 1;
		Press("texRL");
		Shoot(commando, 1);
		Press("texSecGun");
		Shoot(wall, 1);
		Seconds(1);
		Assert.True(commando == null);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EscapePausesAndThePauseMenuResumesOrGoesToTheMenu () {
		Key(KeyCode.Escape);
		Frames(1);
		Assert.True(Shows("Paused"));
		Assert.False(turret.wayPoint.activeSelf);
		Press("texResume");
		Assert.False(turret.isPause);
		Assert.True(turret.wayPoint.activeSelf);
		Press("texPause");
		Assert.True(turret.isPause);
		Press("texMenu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Find<mainmenuscript>());
	}

	[Fact]
	public void AtZeroHealthTheGameIsOver () {
		PlayerProperties.playerHealth = 0;
		Frames(1);
		Assert.True(Shows("Game Over"));
		Assert.Null(Button("texPause"));
		Assert.False(turret.SPlayerProperties.GunMachine.activeSelf);
		Press("texRestart");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(turret, Find<PlayerRotation>());
	}

	// Dragging turns the turret, 20 pixels a degree; up and down stop at 20 degrees. A drag on the
	// right 15% of the screen, or while paused, leaves it be.
	[Fact]
	public void DraggingTurnsTheTurretWithinItsLimits () {
		var look = Find<MouseLock>();
		Program.Drag(600, 700, -200, -600, 20f / 60);
		Assert.Equal(-10, look.rotationX, 3);
		Assert.Equal(20, look.rotationY, 3);
		Assert.Equal(new Vector3(340, 350, 0), turret.transform.eulerAngles);
		Program.Drag(1150, 400, 200, 0, 20f / 60);
		turret.isPause = true;
		Program.Drag(600, 400, 200, 0, 20f / 60);
		Assert.Equal(-10, look.rotationX, 3);
	}
}

public class PlayerPropertiesTests : Play {
	[Fact]
	public void StartsFullTheOrbDrainsHealthAndResetRefills () {
		PlayerProperties player = null;
		Scene(() => player = Make("Player").AddComponent<PlayerProperties>());
		Assert.Equal(new[] { 30, 0, 0 }, new[] { player.playerAmmos, player.playerArmorPower, player.playerGernadesHave });
		Assert.Equal(100, PlayerProperties.playerHealth);
		OrbController.isFire = true;
		Frames(10);
		Assert.Equal(99, PlayerProperties.playerHealth, 3);
		player.playerAmmos = 3;
		player.resetPlayerProperties();
		Assert.Equal(30, player.playerAmmos);
		Assert.Equal(100, PlayerProperties.playerHealth);
	}
}

public class RotateTowardsTests : Play {
	// Two radians a second at most, so a quarter turn takes about 0.8 s of calls.
	[Fact]
	public void TurnsTowardTheTargetByABoundedStep () {
		Scene(() => { });
		GameObject target = Scenes.Make("Target", null, new Vector3(10, 0, 0)), turning = Make("Turning");
		RotatetowardsTarget.rotateTowardPoint(target, turning);
		Assert.Equal(2f / 60 * Mathf.Rad2Deg, turning.transform.eulerAngles.y, 2);
		for (int i = 0; i < 47; i++) RotatetowardsTarget.rotateTowardPoint(target, turning);
		Assert.Equal(Vector3.right, turning.transform.forward);
	}
}

// The fitscripts' first helicopter spawns (at 10 s and 2 s), flies to its spawn point, turns to
// the player and shoots GameController's health (0.13 and 1 a frame at 60 a second, none while
// time stands still or it is down), then goes on between the spawn points; wave 2 waits. The wave
// panel shows.
public class FitscriptTests : Play {
	[Theory]
	[InlineData(typeof(HeliInstantiate_fitscript), 10, 0.13f)]
	[InlineData(typeof(jetsInstantiate_fitscript), 2, 1f)]
	public void TheFirstHelicopterSpawnsFliesAndShoots (System.Type script, float spawnTime, float damage) {
		GameController.playerHealth = 1000;
		GameObject heli = null;
		dynamic waves = null;
		Scene(() => {
			var player = Scenes.Make("Player", null, Vector3.zero, "Player");
			player.AddComponent<SphereCollider>().radius = 1;
			Scenes.Make("Main Camera", player.transform, Vector3.zero, "MainCamera").AddComponent<Camera>();
			heli = Scenes.Make("Heli", null, new Vector3(0, 10, 100));
			heli.AddComponent<AudioSource>();
			heli.SetActive(false);
			waves = Make("Waves").AddComponent(script);
			waves.Player = player;
			waves.heliGunPos = heli;
			waves.wayPoint1 = new[] { heli };
			waves.wayPoint2 = new[] { Make("Heli 2.1"), Make("Heli 2.2") };
			waves.HeliSpawn = Enumerable.Range(0, 6).Select(i => Scenes.Make("Spawn" + i, null, new Vector3(i * 5, 10, 40))).ToArray();
			waves.mySkin = Scenes.Skin();
		});
		Seconds(spawnTime - 0.1f);
		Assert.False(heli.activeSelf);
		Seconds(0.2f);
		Assert.True(heli.activeSelf);
		Seconds(1);
		Assert.True(GameController.playerHealth < 1000);
		float health = GameController.playerHealth;
		Frames(10);
		Assert.Equal(health - 10 * damage, GameController.playerHealth, 1);
		health = GameController.playerHealth;
		Time.timeScale = 0;
		Frames(10);
		Assert.Equal(health, GameController.playerHealth);
		Time.timeScale = 1;
		heli.SetActive(false);
		Frames(10);
		Assert.Equal(health, GameController.playerHealth);
		heli.SetActive(true);
		GameObject[] spawns = waves.HeliSpawn;
		bool patrols = false;
		for (int i = 0; i < 15 * 60; i++, Frames(1)) patrols |= spawns.Skip(2).Any(p => p.transform.position == heli.transform.position);
		Assert.True(patrols);
		Assert.Equal(Vector3.zero, waves.wayPoint2[0].transform.position);
		script.GetField("isNextBox").SetValue(null, true);
		Frames(1);
		Assert.True(Shows("texBG") && Button("texResume") != null);
	}
}
