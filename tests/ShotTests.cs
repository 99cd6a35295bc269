using System.Linq;
using UnityEngine;
using Xunit;

// Bullet: its ray, cast along +z from Start and again from the first Update (so a new bullet
// strikes twice in its first frame, before it is destroyed), meets a target 10 units ahead.
public class BulletTests : Play {
	GameObject prefab;

	public BulletTests () {
		Scene(() => {
			prefab = Engine.Asset(new GameObject("Bullet", typeof(Rigidbody)));
			var bullet = prefab.AddComponent<Bullet>();
			bullet.ParticleHit = new GameObject[0];
			bullet.HitTagLists = new string[0];
			bullet.prefabExplosion = Scenes.Effect("Big");
			bullet.prefabExplosion2 = Scenes.Effect("Small");
			bullet.prefabwater = Scenes.Effect("Splash");
		});
	}

	static GameObject Target (string tag) {
		var target = Scenes.Make("Target", null, new Vector3(0, 0, 10), tag);
		target.AddComponent<SphereCollider>().radius = 1;
		return target;
	}

	GameObject Fire (int frames = 1) {
		var bullet = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		Frames(frames);
		return bullet;
	}

	static int Clones (string name) { return Engine.SceneObjects().Count(g => g.name == name + "(Clone)"); }

	// Each hit on a helicopter takes one of its tag's health: a small explosion while some is left;
	// at zero a big one, the helicopter hidden and another with its tag destroyed.
	[Fact]
	public void HelicopterHitsWearItDown () {
		HeliMainWingSpinMachineGun.helihealth1 = 3;
		HeliInstantiate.watchAttackCount11 = 0;
		GameObject heli = Target("Heli11"), other = Scenes.Make("Other", null, new Vector3(50, 0, 0), "Heli11");
		Assert.True(Fire() == null);
		Assert.Equal(1, HeliMainWingSpinMachineGun.helihealth1);
		Assert.Equal(2, Clones("Small"));
		Fire();
		Assert.False(heli.activeSelf);
		Assert.True(other == null);
		Assert.Equal(1, Clones("Big"));
		Assert.Equal(-1, HeliInstantiate.watchAttackCount11);
	}

	// A DamageManager loses the bullet's Damage and is pushed by its direction times 50; at zero it
	// dies. The surface effect comes with each hit.
	[Fact]
	public void DamageAndSurfaceEffects () {
		GameObject target = Target("water");
		var damage = target.AddComponent<DamageManager>();
		damage.HP = 250;
		target.AddComponent<Rigidbody>();
		Fire();
		Assert.Equal(50, damage.HP);
		Assert.Equal(100f / 60, target.rigidbody.velocity.z, 3);
		Assert.Equal(2, Clones("Splash"));
		Fire();
		Assert.True(target == null);
	}

	[Fact]
	public void ACommandoDiesAfterHalfASecond () {
		GameObject commando = Target("Commando41");
		commando.AddComponent<Animation>().AddClip(new AnimationClip("die", 2), "Die_knocked_backward");
		Fire();
		Assert.True(commando.animation.IsPlaying("Die_knocked_backward"));
		Assert.Equal(0.8f, commando.animation["Die_knocked_backward"].speed);
		Seconds(0.5f);
		Assert.True(commando == null);
	}

	// ParticleHit[i] answers HitTagLists[i]; an unlisted tag takes the first. The effect faces out
	// of the surface.
	[Fact]
	public void HitEffectsFollowTheTagList () {
		var bullet = prefab.GetComponent<Bullet>();
		bullet.ParticleHit = new[] { Scenes.Effect("Dust"), Scenes.Effect("Sparks") };
		bullet.HitTagLists = new[] { "Terrain", "Concrete" };
		GameObject wall = Target("Concrete");
		Fire();
		Assert.Equal(new Vector3(0, 0, -1), GameObject.Find("Sparks(Clone)").transform.forward);
		wall.tag = "Building";
		Fire();
		Assert.Equal(2, Clones("Dust"));
		Assert.Equal(2, Clones("Sparks"));
	}

	// A collider with the bullet's own tag is not struck, though it stops the bullet; while a
	// helicopter departs, a bullet goes on after such a hit, but not after one that strikes.
	[Fact]
	public void OwnTagIsSparedAndDepartureKeepsTheBullet () {
		prefab.tag = "Heli11";
		HeliMainWingSpinMachineGun.helihealth1 = 5;
		GameObject target = Target("Heli11");
		Assert.True(Fire() == null);
		Assert.Equal(5, HeliMainWingSpinMachineGun.helihealth1);
		HeliAIReturn.heliDepart = true;
		GameObject kept = Fire();
		Assert.True(kept != null);
		Object.Destroy(kept);
		Frames(1);
		target.tag = "Heli12";
		HeliMainWingSpinMachineGun.helihealth2 = 10;
		Assert.True(Fire(3) == null);
		Assert.Equal(8, HeliMainWingSpinMachineGun.helihealth2);
	}
}

// RLBullet: the rocket flies into a target 5 units ahead.
public class RocketTests : Play {
	GameObject rocket, target, drum;

	void Hit (string tag) {
		Scene(() => {
			rocket = new GameObject("Rocket", typeof(Rigidbody), typeof(AudioSource));
			rocket.AddComponent<SphereCollider>().radius = 0.2f;
			rocket.rigidbody.velocity = new Vector3(0, 0, 60);
			var shell = rocket.AddComponent<RLBullet>();
			shell.bullet = rocket.transform;
			shell.prefebTankExplosion = Scenes.Effect("Tank Explosion");
			shell.prefabTankFire = Scenes.Effect("Tank Fire");
			shell.prefabWallExplosion = Scenes.Effect("Wall Explosion");
			shell.prefabWallFire = Scenes.Effect("Wall Fire");
			shell.explosionSound = Scenes.Clip("boom");
			shell.drums1 = drum = Make("Drum1");
			target = Scenes.Make("Target", null, new Vector3(0, 0, 5), tag);
			target.AddComponent<SphereCollider>().radius = 1;
		});
		Frames(10);
	}

	static bool Made (string name) { return GameObject.Find(name + "(Clone)") != null; }

	[Fact]
	public void EachKindOfTargetTakesTheRocketItsOwnWay () {
		PlayerPrefs.SetString("SoundOn", "True");
		Hit("Container");
		Assert.False(target.activeSelf || rocket.activeSelf);
		Assert.True(Made("Wall Explosion"));
		Assert.Equal(new[] { "sound boom" }, Engine.Events);
		Hit("Drum1");
		Assert.False(drum.activeSelf);
		Assert.True(target.activeSelf && Made("Wall Fire"));
		Hit("TankBody");
		Assert.True(target.activeSelf && Made("Tank Explosion") && Made("Tank Fire"));
		Hit("SniperEnemy");
		Assert.True(target == null && Made("Tank Explosion"));
		Hit("Plane");
		Assert.True(target.activeSelf && !rocket.activeSelf && Made("Tank Explosion"));
		Hit("Untagged");
		Assert.False(rocket.activeSelf);
		Assert.False(Made("Tank Explosion") || Made("Wall Explosion"));
	}
}

// CannonBullet speeds up along its forward; MIniTanksBulletCollision costs the player 7 on contact.
public class CannonTests : Play {
	[Fact]
	public void TheTankShellSpeedsUpAndHurtsThePlayerBySeven () {
		PlayerProperties.playerHealth = 100;
		GameObject shell = null;
		Scene(() => {
			shell = new GameObject("Shell", typeof(Rigidbody));
			shell.AddComponent<SphereCollider>().radius = 0.3f;
			shell.AddComponent<CannonBullet>().bulletspeed = 10;
			shell.AddComponent<MIniTanksBulletCollision>();
			var player = Scenes.Make("Player", null, new Vector3(0, 0, 10), "Player");
			player.AddComponent<SphereCollider>().radius = 1;
		});
		Seconds(0.5f);
		Assert.Equal(5, shell.rigidbody.velocity.z, 0);
		Seconds(2);
		Assert.Equal(93, PlayerProperties.playerHealth);
	}
}
