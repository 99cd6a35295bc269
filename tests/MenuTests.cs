/*
 * Tests drive the menu scripts through the Play base class. Each test loads or builds a scene and
 * runs one frame so the GUI calls are recorded. It then taps buttons found in those calls and
 * checks the engine's event log, the prefs, the audio volume and object state. MainMenuTests uses
 * the registered scenes at level 0. OtherMenuTests builds its scenes by hand, using MainMenuUI,
 * BackgroundMusic, the battle music scripts and CameraMove.
 */
using UnityEngine;
using Xunit;

// mainmenuscript in the example's scene 0.
public class MainMenuTests : Play {
	/// <summary>
	/// Runs after Play's constructor has reset the engine; the single frame fills GUI.Calls with
	/// the menu's buttons, which every Press looks up.
	/// </summary>
	public MainMenuTests () {
		Scenes.Register();
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	[Fact]
	public void PlayOpensTheBattle () {
		Press("Play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find<PlayerRotation>());
		Assert.Contains("sound buttonClick", Engine.Events);
	}

	[Fact]
	public void SettingsSwitchSoundAndMusicAndSaveThem () {
		Press("Settings");
		Press("Sound_On_Btn");
		Press("Music_On_Btn");
		Assert.Equal(0, AudioListener.volume);
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// Clearing the log lets the count below see only the click from the single press that
		// follows.
		Engine.Events.Clear();
		Press("Music_Off_Btn");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Count("sound buttonClick"));
		Press("close");
		Assert.NotNull(Button("Play"));
	}

	[Fact]
	public void HelpClosesOnAnyKey () {
		Press("Help");
		Assert.True(Shows("texHelp"));
		Key(KeyCode.Space);
		Assert.False(Shows("texHelp"));
		Assert.NotNull(Button("Play"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialog () {
		Key(KeyCode.Escape);
		// Key already plays one frame; the extra frame refreshes GUI.Calls so the dialog's Cancel
		// and Quit buttons can be found.
		Frames(1);
		Press("Cancel");
		Assert.NotNull(Button("Play"));
		Key(KeyCode.Escape);
		Frames(1);
		Press("Quit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void MoreAppsOpensTheStorePage () {
		Press("More apps");
		Assert.Contains("open URL https://play.google.com/store/search?q=belvobex&c=apps&hl=en", Engine.Events);
	}
}

public class OtherMenuTests : Play {
	GameObject musicOff;

	/// <summary>
	/// Registers a hand-built menu scene for that level, then loads it and plays one frame;
	/// musicOff is kept in the field so tests can check whether it is active.
	/// </summary>
	void Menu (int level) {
		Engine.RegisterScene(level, () => {
			var menu = new GameObject("Menu", typeof(AudioSource)).AddComponent<MainMenuUI>();
			menu.mySkin = Scenes.Skin("Help", "More apps", "Share", "Play", "Settings", "Close", "", "", "", "Quit", "Cancel");
			menu.closetext = Scenes.Texture("closetext");
			musicOff = Make("Music Off");
			menu.musicOff = musicOff;
		});
		Engine.LoadLevel(level);
		Engine.Frame();
	}

	[Fact]
	public void PlayHelpShareAndMoreAppsOnTheLevelOneMenu () {
		Menu(1);
		Press("Share");
		Press("More apps");
		Press("help-btn");
		Assert.True(Shows("Helpscreen"));
		Key(KeyCode.Return);
		Frames(1);
		Press("Play");
		// Engine.Events is compared whole and in order, so Help and Return add no events; level 2
		// is not registered here, so loading it logs an error after the load.
		Assert.Equal(new[] { "open URL http://www.facebook.com/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.qualetec.beach.defence.battle",
			"open URL https://play.google.com/store/apps/developer?id=QualeTec+Studios", "load level 2", "error: level 2 is not in the build" }, Engine.Events);
	}

	[Fact]
	public void SettingsSwitchMusicOnAndSoundStatus () {
		Menu(1);
		// This pref is already "True" right after level 1 loads, before any button is pressed.
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Press("Settings");
		Press("musicOn 1");
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.False(musicOff.activeSelf);
		Press("musicOff 1");
		Assert.True(musicOff.activeSelf);
		Press("soundOn 1");
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
		Assert.True(MainMenuUI.isSoundOff);
		Press("soundOff 1");
		Assert.False(MainMenuUI.isSoundOff);
		Press("closetext");
		Assert.NotNull(Button("Play"));
	}

	[Fact]
	public void OnLevelTwoOnlyTheQuitDialogShows () {
		Menu(2);
		// On level 2 the menu draws nothing until Escape is pressed, and draws nothing again after
		// Cancel.
		Assert.Empty(GUI.Calls);
		Key(KeyCode.Escape);
		Frames(1);
		Press("Cancel");
		Assert.Empty(GUI.Calls);
	}

	// BackgroundMusic shows its music-off object unless "Music On" is "True".
	[Fact]
	public void TheMusicOffObjectFollowsTheSetting () {
		GameObject off = null;
		Scene(() => {
			off = Make("Music Off");
			Make("Music").AddComponent<BackgroundMusic>().musicOff = off;
		});
		Assert.True(off.activeSelf);
		PlayerPrefs.SetString("Music On", "True");
		Frames(1);
		Assert.False(off.activeSelf);
	}

	// The battle music and the helicopters' music each start once every 8 s while their setting is on.
	[Fact]
	public void BattleMusicRepeatsEveryEightSeconds () {
		PlayerPrefs.SetString("Music On", "True");
		PlayerPrefs.SetString("Sound Status", "True");
		Scene(() => {
			new GameObject("Terrain", typeof(AudioSource)).AddComponent<backgroudmusiconterrain>().backgroudnsound = Scenes.Clip("battle");
			var heli = new GameObject("Heli", typeof(AudioSource)).AddComponent<HeliMainWingSpinMachineGun>();
			heli.backFan = Make("BackFan");
			heli.topfan = Make("TopFan");
			heli.helimusic = Scenes.Clip("helimusic");
		});
		// Starts at 0, 8 and 16 s fall within 17 s, so each clip plays 3 times.
		Seconds(17);
		Assert.Equal(3, Count("sound battle"));
		Assert.Equal(3, Count("sound helimusic"));
	}

	[Fact]
	public void MoveCameraGoesFromTheFirstWaypointToTheSecond () {
		GameObject cam = null;
		Scene(() => {
			Scenes.Make("CameraWaypoint1", null, new Vector3(0, 1, 0));
			Scenes.Make("CameraWaypoint2", null, new Vector3(10, 1, 0));
			cam = Make("Camera");
			cam.AddComponent<CameraMove>().speed = 5;
		});
		Press("Move Camera");
		Seconds(1);
		// At speed 5, after one second x is about 5, checked within 0.2.
		Assert.Equal(5, cam.transform.position.x, 0.2);
		// Three seconds at speed 5 would reach x = 15, but the camera ends exactly on the second
		// waypoint at x = 10.
		Seconds(2);
		Assert.Equal(new Vector3(10, 1, 0), cam.transform.position);
	}
}
