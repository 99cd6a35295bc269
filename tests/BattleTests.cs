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
		Press("texResume");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotSame(waves, Find<HeliInstantiate>());
	}
}
