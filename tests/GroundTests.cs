/*
 * Builds small scenes for the ground-war scripts: SoldierAI, WaveManager with Spawner and GameUI,
 * cb, gamefunctions, shipcontrol and lighteffect. Each test advances game time or frames through
 * the Play harness and checks positions, active flags, spawned objects and drawn text at chosen
 * moments. Enemies are counted by tag or by name prefix. Removals use Object.Destroy, which Unity
 * defers to the end of the frame, so the tests step two frames before looking for the script's
 * reaction.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// SoldierAI walks to the player and, within 4 units, shoots at BaseGun, its body frozen until the
// player is farther again.
public class SoldierTests : Play {
	[Fact]
	public void WalksToThePlayerThenShootsTheBaseGun () {
		// A known starting health lets the damage check below compare against 1000.
		GameController.playerHealth = 1000;
		GameObject soldier = null, player = null;
		Scene(() => {
			player = Make("Player");
			// The Player-tagged BaseGun with a radius-1 collider sits at y = 1, level with the
			// soldier's muzzle, which is also 1 unit up.
			var baseGun = Scenes.Make("BaseGun", null, new Vector3(0, 1, 0), "Player");
			baseGun.AddComponent<SphereCollider>().radius = 1;
			soldier = Scenes.Make("Soldier", null, new Vector3(0, 0, 10));
			// Only Y is frozen while walking. The test later expects FreezeAll while the soldier
			// shoots and FreezePositionY again once the player moves away.
			soldier.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			soldier.AddComponent<AudioSource>();
			var animation = soldier.AddComponent<Animation>();
			var ai = soldier.AddComponent<SoldierAI>();
			// The clips are registered under the same names as the AI's clips, so
			// animation.IsPlaying("walk") sees what the AI plays.
			foreach (string clip in new[] { "walk", "shoot", "idle" }) animation.AddClip(new AnimationClip(clip, 1), clip);
			ai.moveAnim = new AnimationClip("walk", 1);
			ai.attackAnim = new AnimationClip("shoot", 1);
			ai.idleAnim = new AnimationClip("idle", 1);
			ai.player = player.transform;
			ai.model = soldier.transform;
			ai.posGo = Scenes.Make("Muzzle", soldier.transform, new Vector3(0, 1, 0)).transform;
			ai.flame = Scenes.Effect("Flame");
			ai.SoundGun = Scenes.Clip("gun");
		});
		Seconds(3);
		// After 3 s it has covered about 2.4 units from z = 10, compared to the nearest unit. It
		// is still walking and has done no damage.
		Assert.Equal(7.6, soldier.transform.position.z, 0);
		Assert.True(soldier.animation.IsPlaying("walk"));
		Assert.Equal(1000, GameController.playerHealth);
		// By 9 s it is within 4 units. Health has dropped by more than 0.08 × 60, and the gun
		// sound has played more than 60 times.
		Seconds(6);
		Assert.True(soldier.transform.position.z <= 4);
		Assert.True(GameController.playerHealth < 1000 - 0.08f * 60);
		Assert.True(Count("sound gun") > 60);
		Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
		// Moving the player 20 units behind the origin puts it beyond 4 units again, so after one
		// frame the constraints are released back to FreezePositionY.
		player.transform.position = new Vector3(0, 0, -20);
		Frames(1);
		Assert.Equal(RigidbodyConstraints.FreezePositionY, soldier.rigidbody.constraints);
		Assert.Empty(Engine.Errors);
	}
}

// WaveManager spawns each wave from its spawners, every TimeSpawn seconds, and between waves shows
// GameUI's messages.
public class WaveManagerTests : Play {
	[Fact]
	public void EnemiesComeInWavesWithMessages () {
		Scene(() => {
			// The Enemy-tagged object is passed through Engine.Asset and given to both spawners as
			// what they spawn, and the tests count by that tag.
			var enemy = Engine.Asset(Make("Enemy", null, "Enemy"));
			var waves = Make("Waves").AddComponent<WaveManager>();
			waves.SpawnerList = new[] { Make("Spawner 1"), Make("Spawner 2") };
			foreach (GameObject s in waves.SpawnerList) s.AddComponent<Spawner>().enemy = enemy;
			waves.NumEenemyWave = new[] { 0, 2, 3 };
			waves.TimeSpawn = 1;
			waves.TimeBeforeStartWave = 2;
			Make("UI").AddComponent<GameUI>();
		});
		// At 1.2 s the first wave of two is out. Destroying both makes WAVE COMPLETE show within
		// two frames.
		Seconds(1.2f);
		GameObject[] first = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(2, first.Length);
		foreach (GameObject e in first) Object.Destroy(e);
		Frames(2);
		Assert.True(Shows("WAVE COMPLETE"));
		// After TimeBeforeStartWave (2 s, plus 0.1 of margin) NEXT WAVE shows while nothing has
		// spawned yet.
		Seconds(2.1f);
		Assert.True(Shows("NEXT WAVE"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		// Two seconds on, two enemies are out. One TimeSpawn later there are three and the message
		// is gone.
		Seconds(2);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Seconds(1);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.False(Shows("NEXT WAVE"));
	}
}

// cb: ships at once, the soldier points at 8.9 s, soldiers at 12 s; from 13 s each slot is refilled
// when its soldier is gone until it has spawned four times; then Scrip1 takes over and the ships go.
public class ShipWaveTests : Play {
	static readonly string[] points = { "Enemy1_InsPoint1", "Enemy2_InsPoint1", "Enemy1_InsPoint3", "Enemy1_InsPoint4", "Enemy1_InsPoint5", "Enemy2_InsPoint2", "Enemy2_InsPoint3", "Enemy3_InsPoint1", "Enemy3_InsPoint2" };

	static GameObject[] Soldiers () { return Engine.SceneObjects().Where(g => g.name.StartsWith("Soldier")).ToArray(); }

	[Fact]
	public void ShipsThenSoldiersRefilledFourTimesThenTheNextScript () {
		cb waves = null;
		Scene(() => {
			foreach (string p in points) Make(p);
			waves = Make("Waves").AddComponent<cb>();
			waves.Scrip = Make("Scrip");
			waves.Scrip1 = Make("Scrip1");
			waves.Scrip1.SetActive(false);
			waves.ins_point_set = Make("Points");
			waves.ins_point_set.SetActive(false);
			// All seven soldier slots share one template, and enemy9 and enemy10 share the ship's,
			// so two ship clones exist as soon as the scene starts.
			waves.enemy1 = waves.enemy2 = waves.enemy3 = waves.enemy4 = waves.enemy5 = waves.enemy6 = waves.enemy7 = Engine.Asset(Make("Soldier"));
			waves.enemy9 = Engine.Asset(Make("Ship"));
			waves.enemy10 = waves.enemy9;
		});
		Assert.Equal(2, Engine.SceneObjects().Count(g => g.name == "Ship(Clone)"));
		// At 9 s the point set has been turned on (at 8.9 s) but no soldiers are out yet. The 4.2
		// s that follow pass 13 s, where refilling starts.
		Seconds(9);
		Assert.True(waves.ins_point_set.activeSelf);
		Assert.Empty(Soldiers());
		Seconds(4.2f);
		// In each round seven soldiers are out, and instantiateCounter7 equals the round number.
		// All seven are then destroyed. After the fourth round no refill comes.
		for (int round = 1; round <= 4; round++) {
			Assert.Equal(7, Soldiers().Length);
			Assert.Equal(round, waves.instantiateCounter7);
			foreach (GameObject s in Soldiers()) Object.Destroy(s);
			Frames(2);
		}
		Assert.Empty(Soldiers());
		// About 5 s after the last soldiers go, Scrip is off and Scrip1 on. Four seconds later
		// both ship clones are gone.
		Seconds(5.1f);
		Assert.False(waves.Scrip.activeSelf);
		Assert.True(waves.Scrip1.activeSelf);
		Seconds(4);
		Assert.Equal(0, Engine.SceneObjects().Count(g => g.name == "Ship(Clone)"));
	}
}

public class SceneScriptTests : Play {
	// gamefunctions: positions 4 to 6 come once 1 to 3 are gone, 7 to 9 after them, 10 to 12 last.
	[Fact]
	public void LaterHelicopterPositionsComeOnceTheFirstAreGone () {
		GameObject[] helis = null;
		Scene(() => {
			helis = Enumerable.Range(1, 12).Select(i => Make("heli" + i)).ToArray();
			foreach (GameObject h in helis) h.SetActive(false);
			var game = Make("Game").AddComponent<gamefunctions>();
			// Each public field whose name starts with "heli" gets the object whose number follows
			// those four letters, so heli1 to heli12 are set by reflection.
			foreach (var f in typeof(gamefunctions).GetFields().Where(f => f.Name.StartsWith("heli")))
				f.SetValue(game, helis[int.Parse(f.Name.Substring(4)) - 1]);
		});
		// Each check takes the first and last of the active group and the first of the next group,
		// which must still be inactive.
		Assert.True(helis[0].activeSelf && helis[2].activeSelf && !helis[3].activeSelf);
		foreach (GameObject h in helis.Take(3)) Object.Destroy(h);
		Frames(2);
		Assert.True(helis[3].activeSelf && helis[5].activeSelf && !helis[6].activeSelf);
		foreach (GameObject h in helis.Skip(3).Take(3)) Object.Destroy(h);
		Frames(2);
		Assert.True(helis[6].activeSelf && helis[8].activeSelf && !helis[9].activeSelf);
		foreach (GameObject h in helis.Skip(6).Take(3)) Object.Destroy(h);
		Frames(2);
		Assert.True(helis[9].activeSelf && helis[11].activeSelf);
	}

	// shipcontrol: once the first script's object is gone, the second shows and the ship goes.
	[Fact]
	public void TheSecondScriptTakesOverOnceTheFirstIsGone () {
		GameObject first = null, second = null, ship = null;
		Scene(() => {
			var control = Make("Control").AddComponent<shipcontrol>();
			control.script1 = first = Make("Script 1");
			control.script2 = second = Make("Script 2");
			ship = Make("Ship", null, "ship123");
		});
		Assert.False(second.activeSelf);
		Object.Destroy(first);
		Frames(2);
		Assert.True(second.activeSelf);
		// A destroyed Unity object compares equal to null, so this checks that shipcontrol
		// destroyed the ship123-tagged object.
		Assert.True(ship == null);
	}

	[Fact]
	public void TheLightFlashesEveryFrame () {
		GameObject light = null;
		Scene(() => Make("Flasher").AddComponent<lighteffect>().lightactive = light = Make("Light"));
		bool was = light.activeSelf;
		Frames(1);
		// One frame flips the light and the next flips it back.
		Assert.NotEqual(was, light.activeSelf);
		Frames(1);
		Assert.Equal(was, light.activeSelf);
	}
}
