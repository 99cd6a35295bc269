// The engine's part that Unity's scene files play: builds the scenes that the scripts load by index
// from the game's own classes, handing each script what it looks up or is given in the inspector.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder below runs inside Engine.LoadLevel after every object of the previous scene,
/// prefabs included, has been dropped, so each load creates anew everything the scene needs.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Must run before Engine.LoadLevel(0) or (1), since an index with no builder is only reported
	/// as an error; Engine.Reset clears the table, so call this again after a reset.
	/// </summary>
	public static void Register () {
		Engine.RegisterScene(0, Menu);
		Engine.RegisterScene(1, Battle);
	}

	// Scene 0: the main menu, with a helicopter on show.
	static void Menu () {
		var menu = new GameObject("Main Menu", typeof(AudioSource));
		var script = menu.AddComponent<mainmenuscript>();
		// The styles show what each button is.
		script.mySkin = Skin("Play", "More apps", "Share", "Settings", "", "Setting", "Help", "Quit", "Cancel");
		script.buttonClick = Clip("buttonClick");
		script.texblackpaperleft = Texture("texblackpaperleft");
		script.texblackpaperright = Texture("texblackpaperright");
		script.gamepaused = Texture("gamepaused");
		script.BG = Texture("BG");
		script.blackBars = Texture("blackBars");

		// Helicopter leaves every helicopter inactive for the battle's waves, so the menu's one is
		// switched on at once; its tag Heli11 is also the one wave 1 uses.
		GameObject heli = Helicopter("Helicopter", "Heli11", new Vector3(0, 5, 30));
		heli.SetActive(true);
		// The rotor children are looked up by the names Helicopter gives them; if either name
		// changed, Find would return null and reading gameObject would throw.
		var spin = heli.AddComponent<HeliMainWingSpinMenu2>();
		spin.backFan = heli.transform.Find("BackFan").gameObject;
		spin.topfan = heli.transform.Find("TopFan").gameObject;
	}

	// Scene 1: the helicopter battle. The turret stands at the origin facing +z; five waves of
	// helicopters fly between ten spawn points in front of it.
	static void Battle () {
		// With no names, all twelve custom styles get empty names; this one skin goes to both the
		// turret and the wave script.
		GUISkin skin = Skin();

		// Effects are prefabs kept out of the running scene; these two explosions are shared by
		// the bullet, the rocket and the turret instead of being made once for each.
		GameObject explosion = Effect("Explosion"), smallExplosion = Effect("Small Explosion");
		// The bullet is an asset, so its Bullet script does not run in the scene itself; the
		// turret is handed it as gunBullet.
		var bulletPrefab = Engine.Asset(new GameObject("Bullet", typeof(Rigidbody)));
		var bullet = bulletPrefab.AddComponent<Bullet>();
		bullet.ParticleHit = new GameObject[0];
		bullet.HitTagLists = new string[0];
		bullet.gunheliPower = new float[0];
		bullet.prefabExplosion = explosion;
		bullet.prefabExplosion2 = smallExplosion;
		bullet.prefabwater = Effect("Splash");
		bullet.prefabdirt = Effect("Dirt");
		bullet.prefabmetal = Effect("Sparks");

		// The player is the turret at (0, 2, 0); the camera, a child at local (0, 0.5, 0), ends up
		// at (0, 2.5, 0) in the world.
		var player = Make("Player", null, new Vector3(0, 2, 0), "Player");
		player.AddComponent<SphereCollider>().radius = 1.5f;
		player.AddComponent<AudioSource>();
		var camera = Make("Main Camera", player.transform, new Vector3(0, 0.5f, 0), "MainCamera");
		camera.AddComponent<Camera>();
		// The CharacterController sits on its own root object at (0, 1, 0), not under the player,
		// so it does not move with the player's children.
		var character = Make("Character", null, new Vector3(0, 1, 0)).AddComponent<CharacterController>();
		var guns = Make("GunMachine", player.transform, Vector3.zero);
		var rl = Make("RL", player.transform, Vector3.zero);
		// RL starts inactive, which also hides its children: the rocket and the RL Smoke object
		// made further down. GunMachine stays active.
		rl.SetActive(false);
		// The rocket is a scene object under RL, not a prefab, and the turret is handed this very
		// object as rlRocket.
		var rocket = Make("Rocket", rl.transform, new Vector3(0.3f, 0.2f, 1.2f), "Rocket");
		rocket.AddComponent<Rigidbody>();
		rocket.AddComponent<SphereCollider>().radius = 0.2f;
		rocket.AddComponent<AudioSource>();
		var rlBullet = rocket.AddComponent<RLBullet>();
		rlBullet.bullet = rocket.transform;
		rlBullet.prefebTankExplosion = explosion;
		rlBullet.prefabTankFire = Effect("Fire");
		rlBullet.prefabWallExplosion = explosion;
		rlBullet.prefabWallFire = Effect("Fire");
		rlBullet.explosionSound = Clip("explosionSound");

		var properties = player.AddComponent<PlayerProperties>();
		properties.GunMachine = guns;
		properties.RL = rl;
		properties.AKGun = Make("AKGun", player.transform, Vector3.zero);
		properties.AKGun.AddComponent<Animation>();

		// PlayerProperties and PlayerRotation hold references to each other; both links are set
		// here, before any Awake runs, because LoadLevel activates objects only after the builder
		// returns.
		var turret = player.AddComponent<PlayerRotation>();
		properties.SPlayerRotation = turret;
		turret.SPlayerProperties = properties;
		turret.guiSkin = skin;
		turret.cameraPos = camera;
		turret.character = character;
		// Twelve entries of 10, as many as there are tags from Heli11 to Heli22.
		turret.gunheliPower = Enumerable.Repeat(10, 12).ToArray();
		// Each gun gets an Animation holding a 0.1-second clip named Shoot, filed under that same
		// name.
		turret.GunLeft = Animated(Make("GunLeft", guns.transform, new Vector3(-0.6f, 0, 0.8f)), "Shoot");
		turret.GunRight = Animated(Make("GunRight", guns.transform, new Vector3(0.6f, 0, 0.8f)), "Shoot");
		// The flash points are 0.2 ahead of and 0.1 above each gun's local (±0.6, 0, 0.8); the
		// shell ejection points below are 0.3 behind it.
		turret.gunFireFlamePos = Make("gunFireFlamePos", guns.transform, new Vector3(-0.6f, 0.1f, 1));
		turret.gunFireFlamePos2 = Make("gunFireFlamePos2", guns.transform, new Vector3(0.6f, 0.1f, 1));
		turret.ShellOutPositionL = Make("ShellOutPositionL", guns.transform, new Vector3(-0.6f, 0, 0.5f));
		turret.ShellOutPositionR = Make("ShellOutPositionR", guns.transform, new Vector3(0.6f, 0, 0.5f));
		turret.Shell = Engine.Asset(new GameObject("Shell", typeof(Rigidbody)));
		turret.gunBullet = bulletPrefab;
		turret.gunFireFlame = Effect("Gun Flash");
		turret.rlRocket = rocket;
		// Unlike the other effects, this is a scene object under RL, so it stays hidden while RL
		// is inactive.
		turret.prefebRLPartical = Make("RL Smoke", rl.transform, new Vector3(0.3f, 0.2f, 1), "Effect");
		turret.prefabExplosion = explosion;
		turret.prefebFireEffect = Effect("Blood");
		turret.prefebTerrain = Effect("Dust");
		turret.prefebwater = Effect("Splash");
		// This and the next nine are empty root objects at the origin, with no components or
		// children.
		turret.wayPoint = Make("WayPoint", null, Vector3.zero);
		turret.script1 = Make("script1", null, Vector3.zero);
		turret.script2 = Make("script2", null, Vector3.zero);
		turret.heli_scd1 = Make("heli_scd1", null, Vector3.zero);
		turret.heli_scd2 = Make("heli_scd2", null, Vector3.zero);
		turret.heli_scd4 = Make("heli_scd4", null, Vector3.zero);
		turret.jetscript1 = Make("jetscript1", null, Vector3.zero);
		turret.jetscript2 = Make("jetscript2", null, Vector3.zero);
		turret.jetscript3 = Make("jetscript3", null, Vector3.zero);
		turret.jetscript4 = Make("jetscript4", null, Vector3.zero);
		turret.FireSound = Clip("FireSound");
		turret.RLFireSound = Clip("RLFireSound");
		turret.EmptyBurstSound = Clip("EmptyBurstSound");
		turret.Bomb = Clip("Bomb");
		player.AddComponent<MouseLock>().SPlayerRotation = turret;

		var waves = player.AddComponent<HeliInstantiate>();
		waves.SPlayerRotation = turret;
		waves.SPlayerProperties = properties;
		waves.Player = player;
		waves.mySkin = skin;
		waves.HeliSpawn = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Bearings run from -36° to +36° in 8° steps, symmetric about +z, and are converted to
			// radians for Math.Sin and Math.Cos; distance and height cycle with i % 3 through 45,
			// 50, 55 and 8, 10, 12. For i = 0: x = 45·sin(-36°) ≈ -26.5, z = 45·cos(-36°) ≈ 36.4,
			// y = 8. For i = 4: about (-3.5, 10, 49.9).
			float bearing = (-36 + 8 * i) * Mathf.Deg2Rad, distance = 45 + 5 * (i % 3);
			waves.HeliSpawn[i] = Make("HeliSpawn" + i, null, new Vector3(distance * (float)Math.Sin(bearing), 8 + 2 * (i % 3), distance * (float)Math.Cos(bearing)));
		}
		// Each wave's helicopters; those past the number that its routine moves hover where they are.
		waves.wayPoint1 = Wave(1, turret, false, new Vector3(-30, 20, 140));
		// The start counts per wave are 1, 2, 4, 6 and 8, each equal to the length of that wave's
		// row in waveTags, which Wave depends on.
		waves.wayPoint2 = Wave(2, turret, true, new Vector3(-40, 20, 150), new Vector3(40, 20, 150));
		waves.wayPoint3 = Wave(3, turret, true, new Vector3(-50, 22, 160), new Vector3(0, 25, 170), new Vector3(50, 22, 160),
			new Vector3(20, 9, 40));
		waves.wayPoint4 = Wave(4, turret, false, new Vector3(-60, 20, 160), new Vector3(-20, 24, 170), new Vector3(20, 24, 170),
			new Vector3(60, 20, 160), new Vector3(-22, 10, 42), new Vector3(28, 12, 50));
		waves.wayPoint5 = Wave(5, turret, false, new Vector3(-70, 20, 160), new Vector3(-35, 24, 170), new Vector3(0, 26, 180),
			new Vector3(35, 24, 170), new Vector3(70, 20, 160), new Vector3(-15, 10, 40), new Vector3(15, 11, 44), new Vector3(0, 14, 55));
		// This is the Gun child, at local (0, -1, 2), of wave 1's only helicopter; Helicopter
		// makes one on every helicopter, so Find succeeds.
		waves.heliGunPos = waves.wayPoint1[0].transform.Find("Gun").gameObject;
	}

	// Bullet tells helicopters apart by the tags Heli11 to Heli22; each wave's tags differ.
	static readonly string[][] waveTags = {
		new[] { "Heli11" },
		new[] { "Heli12", "Heli13" },
		new[] { "Heli14", "Heli15", "Heli16", "Heli17" },
		new[] { "Heli18", "Heli19", "Heli20", "Heli21", "Heli22", "Heli11" },
		new[] { "Heli12", "Heli13", "Heli14", "Heli15", "Heli16", "Heli17", "Heli18", "Heli19" },
	};

	// Waves 2 and 3 are machine-gun helicopters, the others rocket helicopters, as the wave
	// routines' isWait flags say.
	static GameObject[] Wave (int wave, PlayerRotation turret, bool machineGun, params Vector3[] starts) {
		// One helicopter per start, in order; starts.Length must not exceed the wave's row in
		// waveTags or reading the tag throws IndexOutOfRangeException, and wave must be 1 to 5.
		var helis = new GameObject[starts.Length];
		for (int i = 0; i < starts.Length; i++) {
			// For wave 3 and i = 0 this makes Helicopter 3.1, tagged Heli14, at (-50, 22, 160),
			// still inactive.
			GameObject heli = helis[i] = Helicopter("Helicopter " + wave + "." + (i + 1), waveTags[wave - 1][i], starts[i]);
			if (machineGun) {
				// Finds children that Helicopter always creates; the muzzle flash is reached
				// through the path Gun/muzzleFlash.
				var gun = heli.AddComponent<HeliMainWingSpinMachineGun>();
				gun.backFan = heli.transform.Find("BackFan").gameObject;
				gun.topfan = heli.transform.Find("TopFan").gameObject;
				gun.heliMuzzelFlash = heli.transform.Find("Gun/muzzleFlash").gameObject;
				gun.helimusic = Clip("helimusic");
			} else {
				// Only this rocket variant is given the turret.
				var rotor = heli.AddComponent<HeliMainWingRL>();
				rotor.backFan = heli.transform.Find("BackFan").gameObject;
				rotor.topfan = heli.transform.Find("TopFan").gameObject;
				rotor.SPlayerRotation = turret;
			}
		}
		return helis;
	}

	// A helicopter, inactive until its wave: rotors, gun, smoke and fire, and a collider to hit.
	static GameObject Helicopter (string name, string tag, Vector3 at) {
		var heli = Make(name, null, at, tag);
		// Deactivated at once, so it stays out of play until something activates it; the menu does
		// so straight away.
		heli.SetActive(false);
		heli.AddComponent<SphereCollider>().radius = 3;
		heli.AddComponent<AudioSource>().clip = Clip("heliSound");
		// These child names are fixed because Menu and Wave find BackFan, TopFan, Gun and
		// Gun/muzzleFlash by them; BackFan sits 5 behind the body and TopFan 1.5 above it.
		Make("BackFan", heli.transform, new Vector3(0, 0.5f, -5));
		Make("TopFan", heli.transform, new Vector3(0, 1.5f, 0));
		// Smoke, fire, rocket and muzzle flash are all tagged Effect and start hidden.
		Make("Detailed Smoke", heli.transform, Vector3.zero, "Effect").SetActive(false);
		Make("Fire1", heli.transform, Vector3.zero, "Effect").SetActive(false);
		var gun = Make("Gun", heli.transform, new Vector3(0, -1, 2));
		Make("HeliGunSound", gun.transform, Vector3.zero).AddComponent<AudioSource>().clip = Clip("heliGunSound");
		Make("Rocket", gun.transform, Vector3.zero, "Effect").SetActive(false);
		Make("muzzleFlash", gun.transform, Vector3.zero, "Effect").SetActive(false);
		return heli;
	}

	/// <summary>
	/// SetParent with false keeps local values and localPosition is set afterwards, so the position
	/// is relative to the parent, or the world position when there is no parent.
	/// </summary>
	public static GameObject Make (string name, Transform parent, Vector3 localPosition, string tag = "Untagged") {
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.SetParent(parent, false);
		g.transform.localPosition = localPosition;
		return g;
	}

	// A prefab of a visible effect: tagged so that the camera's report shows it.
	public static GameObject Effect (string name) { return Engine.Asset(Make(name, null, Vector3.zero, "Effect")); }

	/// <summary>
	/// Adds the clip under its own name and returns the same object so that it can be assigned
	/// inline.
	/// </summary>
	static GameObject Animated (GameObject g, string clip) {
		g.AddComponent<Animation>().AddClip(new AnimationClip(clip, 0.1f), clip);
		return g;
	}

	/// <summary>
	/// Always gives twelve custom styles: names past the twelfth are ignored and missing ones are
	/// empty, so Skin("Play") names style 0 and leaves styles 1 to 11 empty.
	/// </summary>
	public static GUISkin Skin (params string[] names) {
		return new GUISkin { name = "GUISkin", customStyles = Enumerable.Range(0, 12).Select(i => new GUIStyle { name = i < names.Length ? names[i] : "" }).ToArray() };
	}

	public static AudioClip Clip (string name) { return new AudioClip(name, 1); }

	/// <summary>
	/// Each call makes a new 64 by 64 texture, so two calls with the same name give two separate
	/// objects.
	/// </summary>
	public static Texture Texture (string name) { return new Texture2D(64, 64) { name = name }; }
}
