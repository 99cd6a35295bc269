/*
 * Builds a GameManager on a camera-tagged player object through the Play harness and checks what
 * its HUD draws and what its buttons and health thresholds set off. The constructor resets the
 * static pause and sniper flags, stores a best score and a sound setting, and wires the scene.
 * xUnit makes a fresh instance for each test, so every test starts from this setup. Each test then
 * reads GUI.Calls, Engine.Events or the scene for what the manager drew, played or spawned.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// GameManager's HUD: score and best, target pointer, health bar, sniper zoom, fire, pause, smoke.
public class GameManagerTests : Play {
	readonly GameManager manager;

	public GameManagerTests () {
		// Both flags are static, so a test that left the game paused or zoomed would carry that
		// into the next one unless they are cleared here.
		GameManager.isPause = GameManager.isSnipper = false;
		// Best is 7 so that "Best : 7" can only come from this stored value and not from the
		// score.
		PlayerPrefs.SetInt("BestScore", 7);
		PlayerPrefs.SetString("SoundOn", "True");
		GameManager gm = null;
		Scene(() => {
			// A Terrain-tagged sphere of radius 1 centred at z = 20. A ray from the origin along
			// +z first meets it at z = 19, which is where TheFireButtonShoots expects the dust.
			var wall = Scenes.Make("Wall", null, new Vector3(0, 0, 20), "Terrain");
			wall.AddComponent<SphereCollider>().radius = 1;
			gm = new GameObject("Player", typeof(AudioSource), typeof(Camera)) { tag = "MainCamera" }.AddComponent<GameManager>();
			gm.guiSkin = Scenes.Skin();
			gm.smoke = Make("Smoke");
			gm.smoke.SetActive(false);
			gm.heliAudio = Make("Heli Audio");
			gm.gunFireFlamePos = Make("Muzzle");
			gm.gunFireFlame = Scenes.Effect("Gun Flash");
			gm.prefebTerrain = Scenes.Effect("Dust");
			gm.texFire = Scenes.Texture("texFire");
			gm.FireSound = Scenes.Clip("FireSound");
			gm.powerThirtydownOhManSound = Scenes.Clip("30 down");
			gm.powerDownFityFireassisSound = Scenes.Clip("50 down");
			gm.powerDownSeventySound = Scenes.Clip("70 down");
			gm.powerDownNintyblowSound = Scenes.Clip("90 down");
		});
		manager = gm;
	}

	[Fact]
	public void ShowsScoreBestTargetPointerAndHealthBar () {
		Assert.Empty(Engine.Errors);
		Assert.True(Shows("Score : 0"));
		Assert.True(Shows("Best : 7"));
		Assert.True(Shows("targetPointer"));
		GUI.Call back = GUI.Calls.Single(c => c.texture == "clockBG"), fill = GUI.Calls.Single(c => c.texture == "clockFG");
		// The fill is drawn at the background's width divided by 1.23, compared to whole units.
		Assert.Equal(back.rect.width / 1.23f, fill.rect.width, 0);
	}

	// A touch on the fire button fires once a frame, however many GUI events it has: flash, sound,
	// and the surface's effect where the centre ray lands.
	[Fact]
	public void TheFireButtonShoots () {
		// Hold, run a frame, then call OnGUI once more by hand. The extra GUI pass in the same
		// frame must not fire again, so exactly one FireSound is expected.
		Input.Hold(1187, 582);
		Engine.Frame();
		manager.OnGUI();
		Input.Release();
		Engine.Frame();
		Assert.Equal(1, Count("sound FireSound"));
		Assert.NotNull(GameObject.Find("Gun Flash(Clone)"));
		Assert.Equal(new Vector3(0, 0, 19), GameObject.Find("Dust(Clone)").transform.position);
	}

	[Fact]
	public void PauseDialogResumesAndGoesToTheMenu () {
		Press("texPause");
		Assert.True(GameManager.isPause);
		// Pausing also mutes all audio through the listener's volume, and resuming sets it back to
		// 1.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shows("Paused"));
		Assert.False(manager.heliAudio.activeSelf);
		Press("texResume");
		Assert.False(GameManager.isPause);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(manager.heliAudio.activeSelf);
		Press("texPause");
		Press("texMenu");
		Assert.Contains("load level 0", Engine.Events);
		Assert.False(GameManager.isPause);
	}

	[Fact]
	public void TheSniperButtonZooms () {
		Press("texSnipper");
		// The sniper button toggles the field of view between 10 and 40.
		Assert.Equal(10, manager.camera.fieldOfView);
		Assert.True(Shows("texsnipperPointer"));
		Press("texSnipper");
		Assert.Equal(40, manager.camera.fieldOfView);
	}

	// Each power-down warning plays once as health falls past it; smoke shows from 50 down.
	[Fact]
	public void WarningsPlayOnceEachAsHealthFalls () {
		// At 65 only the first threshold has been crossed, so there is one warning and no smoke.
		// At 5 the remaining three follow in order, and the whole log holds four entries with none
		// repeated.
		GameManager.playerHealth = 65;
		Frames(3);
		Assert.Equal(new[] { "sound 30 down" }, Engine.Events);
		Assert.False(manager.smoke.activeSelf);
		GameManager.playerHealth = 5;
		Frames(3);
		Assert.Equal(new[] { "sound 30 down", "sound 50 down", "sound 70 down", "sound 90 down" }, Engine.Events);
		Assert.True(manager.smoke.activeSelf);
	}
}
