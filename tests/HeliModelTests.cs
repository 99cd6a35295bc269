using UnityEngine;
using Xunit;

// The helicopter models' scripts: rotors spin; guns flash, sound and fire while the helicopters
// face the player.
public class HeliModelTests : Play {
	static GameObject Heli (params string[] children) {
		var heli = new GameObject("Heli", typeof(AudioSource));
		Make("BackFan", heli.transform);
		Make("TopFan", heli.transform);
		var gun = Make("Gun", heli.transform);
		foreach (string child in children) Make(child, gun.transform);
		return heli;
	}

	[Fact]
	public void TheMachineGunFlashShowsWhileFacingThePlayer () {
		GameObject flash = null;
		Scene(() => {
			var heli = Heli("muzzleFlash").AddComponent<HeliMainWingSpinMachineGun>();
			heli.backFan = heli.transform.Find("BackFan").gameObject;
			heli.topfan = heli.transform.Find("TopFan").gameObject;
			heli.heliMuzzelFlash = flash = heli.transform.Find("Gun/muzzleFlash").gameObject;
			flash.SetActive(false);
		});
		HeliInstantiate.isRotateTowardsPlayer = true;
		Seconds(1);
		Assert.True(flash.activeSelf);
		HeliInstantiate.isRotateTowardsPlayer = false;
		Seconds(0.2f);
		Assert.False(flash.activeSelf);
	}

	static GameObject Fan (GameObject heli, string name) { return heli.transform.Find(name).gameObject; }

	// Each rotor script turns its fans, wingsSpeed degrees a second.
	[Fact]
	public void RotorsSpin () {
		GameObject[] helis = null;
		Scene(() => {
			helis = new[] { Heli(), Heli("Rocket", "HeliGunSound"), Heli("muzzleFlash", "HeliGunSound"), Heli("muzzleFlash") };
			helis[0].AddComponent<HeliBackWingSpin>().backFan = Fan(helis[0], "BackFan");
			var rl = helis[1].AddComponent<HeliMainWingRL>();
			rl.backFan = Fan(helis[1], "BackFan");
			rl.topfan = Fan(helis[1], "TopFan");
			rl.SPlayerRotation = Make("Turret").AddComponent<PlayerRotation>();
			rl.SPlayerRotation.enabled = false;
			var menu = helis[2].AddComponent<HeliMainWingSpinMenu2>();
			menu.backFan = Fan(helis[2], "BackFan");
			menu.topfan = Fan(helis[2], "TopFan");
			var gun = helis[3].AddComponent<bp>();
			gun.backFan = Fan(helis[3], "BackFan");
			gun.topfan = Fan(helis[3], "TopFan");
		});
		Frames(2);
		Assert.Empty(Engine.Errors);
		Assert.NotEqual(Quaternion.identity, Fan(helis[0], "BackFan").transform.localRotation);
		for (int i = 1; i < 4; i++) Assert.Equal(3 * 1000f / 60, Fan(helis[i], "TopFan").transform.localRotation.eulerAngles.z, 1);
	}

	// The rocket helicopter shows its rocket and gun sound while facing the player, the sound off
	// while the game is paused and when "SoundOn" is "False".
	[Fact]
	public void TheRocketHelicopterFiresWhileFacingThePlayer () {
		GameObject heli = null;
		PlayerRotation turret = null;
		Scene(() => {
			heli = Heli("Rocket", "HeliGunSound");
			var rl = heli.AddComponent<HeliMainWingRL>();
			rl.backFan = rl.topfan = Make("Fan");
			rl.SPlayerRotation = turret = Make("Turret").AddComponent<PlayerRotation>();
			rl.SPlayerRotation.enabled = false;
		});
		Transform rocket = heli.transform.Find("Gun/Rocket"), sound = heli.transform.Find("Gun/HeliGunSound");
		Assert.False(rocket.gameObject.activeSelf || sound.gameObject.activeSelf);
		HeliInstantiate.isRotateTowardsPlayer = true;
		Frames(1);
		Assert.True(rocket.gameObject.activeSelf && sound.gameObject.activeSelf);
		turret.isPause = true;
		Frames(1);
		Assert.False(sound.gameObject.activeSelf);
		turret.isPause = false;
		Frames(1);
		Assert.True(sound.gameObject.activeSelf);
		PlayerPrefs.SetString("SoundOn", "False");
		Frames(1);
		Assert.False(sound.gameObject.activeSelf);
	}

	// The menu's helicopter flashes while facing; its gun sound follows "MusicOn".
	[Fact]
	public void TheMenuHelicopterFlashesWhileFacing () {
		GameObject heli = null;
		Scene(() => {
			heli = Heli("muzzleFlash", "HeliGunSound");
			var spin = heli.AddComponent<HeliMainWingSpinMenu2>();
			spin.backFan = spin.topfan = Make("Fan");
		});
		Transform flash = heli.transform.Find("Gun/muzzleFlash"), sound = heli.transform.Find("Gun/HeliGunSound");
		Assert.False(flash.gameObject.activeSelf || sound.gameObject.activeSelf);
		HeliInstantiate.isRotateTowardsPlayer = true;
		PlayerPrefs.SetString("MusicOn", "False");
		Frames(1);
		Assert.True(flash.gameObject.activeSelf);
		Assert.False(sound.gameObject.activeSelf);
	}

	// bp fires its bullet toward the target with its forward force, hides it after 2 s and parks it
	// 5 units above the flash.
	[Fact]
	public void bpFiresItsBulletThenParksIt () {
		GameObject heli = null, bullet = null;
		Scene(() => {
			heli = Heli("muzzleFlash");
			var gun = heli.AddComponent<bp>();
			gun.backFan = gun.topfan = Make("Fan");
			gun.heliMuzzelFlash = heli.transform.Find("Gun/muzzleFlash").gameObject;
			gun.targetPoint = Scenes.Make("Target", null, new Vector3(0, 0, 50));
			gun.prefebgunBullet = bullet = new GameObject("Heli Bullet", typeof(Rigidbody));
			bullet.SetActive(false);
		});
		bp.isWait = bp.isFire = HeliInstantiate.isRotateTowardsPlayer = true;
		Frames(2);
		Assert.True(heli.transform.Find("Gun/muzzleFlash").gameObject.activeSelf);
		Assert.True(bullet.activeSelf);
		Assert.Equal(50000f / 60, bullet.rigidbody.velocity.z, 0);
		Assert.False(bp.isFire);
		Seconds(2);
		Assert.False(bullet.activeSelf);
		Assert.Equal(new Vector3(0, 5, 0), bullet.transform.position);
	}
}

// The troop helicopter: HeliAI flies to verticalDistance below its target, at most
// maxMovementSpeed a second, and lowers the rope there; at 10 s it is time to leave, at 11 s the
// troops jump out. HeliAIReturn climbs away, as fast at most.
public class TroopHelicopterTests : Play {
	[Fact]
	public void ArrivesLowersTheRopeLetsTroopsOutAndLeaves () {
		GameObject rope = null;
		HeliAI heli = null;
		Scene(() => {
			heli = Make("Troop Heli").AddComponent<HeliAI>();
			heli.target = Scenes.Make("Landing", null, new Vector3(-30, 0, 0)).transform;
			heli.maxMovementSpeed = 20;
			heli.verticalDistance = 2;
			heli.rope = rope = Make("Rope");
		});
		Assert.False(rope.activeSelf);
		Assert.True(HeliAI.heliArrival);
		Frames(14);
		Assert.Equal(5, Vector3.Distance(Vector3.zero, heli.transform.position), 1);
		Seconds(9.5f);
		Assert.True(rope.activeSelf);
		Assert.False(HeliAIReturn.heliDepart);
		Seconds(0.6f);
		Assert.True(HeliAIReturn.heliDepart);
		Assert.False(HeliAI.heliArrival || HeliAI.heliEnemiesJumpOut);
		Seconds(1);
		Assert.True(HeliAI.heliEnemiesJumpOut);
	}

	[Fact]
	public void TheReturningHelicopterClimbsAway () {
		GameObject heli = null;
		Scene(() => {
			heli = Make("Leaving Heli");
			var away = heli.AddComponent<HeliAIReturn>();
			away.target = Scenes.Make("Away", null, new Vector3(-100, 0, 0)).transform;
			away.maxMovementSpeed = 10;
			away.verticalDistance = 50;
		});
		HeliAI.heliEnemiesJumpOut = true;
		Seconds(1);
		Assert.True(heli.transform.position.x < -5 && heli.transform.position.y > 2);
		Assert.Equal(10, heli.transform.position.magnitude, 0);
		Assert.False(HeliAI.heliEnemiesJumpOut);
	}
}
