/*
 * Sets up GameController, GameControllernewone and the four ad components, each in its own scene.
 * The tests check the HUD those components draw and their buttons' effects on Time.timeScale,
 * audio and level loads, plus the events the ad hooks log. GameControllerTests wires
 * GameController's textures by reflection and gives a changing component the game and pause-menu
 * objects to swap, with movingTextures sliding the pause menu in. Each test starts from that
 * scene, since xUnit makes a fresh instance for each one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// GameController with changing and movingTextures: the opening flash, the pause button, the
// sliding pause menu that then freezes time, the health bar and the game-over panel.
public class GameControllerTests : Play {
	GameObject game, pauseMenu, bg;

	public GameControllerTests () {
		Scene(() => {
			var hud = new GameObject("HUD", typeof(AudioSource)).AddComponent<GameController>();
			hud.guiSkin = Scenes.Skin("", "Pause", "", "Restart", "Menu");
			// Each texture is named after the field it is set into, so Shows can look it up by
			// that name.
			foreach (string t in new[] { "clockBG", "clockFG", "greentexture", "redtexture", "texblackpaperleft", "texblackpaperright", "gameovertext" })
				typeof(GameController).GetField(t).SetValue(hud, Scenes.Texture(t));
			hud.ins_code_1 = Make("Code 1");
			hud.ins_code_2 = Make("Code 2");
			var swap = Make("Swap").AddComponent<changing>();
			swap.firstcode = game = Make("Game");
			swap.secondcode = pauseMenu = Make("Pause Menu");
			var slide = pauseMenu.AddComponent<movingTextures>();
			slide.guiSkin = Scenes.Skin("Resume", "Level 2", "Level 1");
			slide.buttons = Make("Buttons", pauseMenu.transform);
			slide.bg = bg = Make("BG", pauseMenu.transform);
			slide.pausetext = Make("Pause Text", pauseMenu.transform);
		});
	}

	[Fact]
	public void TheOpeningFlashLastsNineFrames () {
		// Green and red show for the first eight frames and are gone on the ninth.
		Frames(8);
		Assert.True(Shows("greentexture") && Shows("redtexture"));
		Frames(1);
		Assert.False(Shows("greentexture") || Shows("redtexture"));
	}

	[Fact]
	public void PauseSlidesTheMenuInThenFreezesTimeAndResumeUndoesItEachTime () {
		// Pausing swaps the game object off and the pause menu on at once. Time stops only after
		// the menu has slid in, with bg past x = 0.5 after 1 s.
		Press("Pause");
		Assert.True(GameController.isPause);
		Assert.False(game.activeSelf);
		Assert.True(pauseMenu.activeSelf);
		Seconds(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(bg.transform.position.x > 0.5f);
		Press("Resume");
		Assert.False(GameController.isPause);
		Assert.Equal(1, Time.timeScale);
		Assert.True(game.activeSelf && !pauseMenu.activeSelf);
		// On the second pause time still runs ten frames in and stops half a second later, so the
		// slide-in starts over on each pause.
		Press("Pause");
		Frames(10);
		Assert.Equal(1, Time.timeScale);
		Seconds(0.5f);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ThePauseMenuLoadsLevelsOneAndTwo () {
		Press("Pause");
		Seconds(1);
		Press("Level 2");
		Assert.Contains("load level 2", Engine.Events);
		Press("Level 1");
		Assert.Contains("load level 1", Engine.Events);
	}

	// The bar keeps its full width behind and fills in proportion to health; at zero the game-over
	// panel stops time and offers restart (level 1) and menu (level 2).
	[Fact]
	public void HealthBarAndGameOver () {
		// 500 draws the fill at half the background's width, so the bar is full at 1000.
		GameController.playerHealth = 500;
		Frames(1);
		GUI.Call back = GUI.Calls.Single(c => c.texture == "clockBG"), fill = GUI.Calls.Single(c => c.texture == "clockFG");
		Assert.Equal(back.rect.width / 2, fill.rect.width, 1);
		// At zero, time stops within a single frame.
		GameController.playerHealth = 0;
		Frames(1);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("gameovertext"));
		Press("Menu");
		Assert.Contains("load level 2", Engine.Events);
		Press("Restart");
		Assert.Contains("load level 1", Engine.Events);
	}
}

// GameControllernewone: score and best score, the pause dialog and game over, where a beaten best
// score is saved.
public class GameControllerNewTests : Play {
	public GameControllerNewTests () {
		// A stored best of 3 is beaten by a score of 5 in the game-over test but not by 2 here.
		PlayerPrefs.SetInt("BestScore", 3);
		Scene(() => {
			var hud = new GameObject("HUD", typeof(AudioSource)).AddComponent<GameControllernewone>();
			hud.guiSkin = Scenes.Skin("", "", "", "", "", "", "", "", "Menu", "Restart", "Pause", "Resume");
			hud.clockBG = Scenes.Texture("clockBG");
			hud.clockFG = Scenes.Texture("clockFG");
			hud.texBG = Scenes.Texture("texBG");
			hud.pause = Scenes.Texture("pause");
			hud.gameOver = Scenes.Texture("gameOver");
		});
	}

	[Fact]
	public void ShowsScoreAndBestAndPausesWithEscape () {
		GameControllernewone.score = 2;
		Frames(1);
		// The best line is matched with its spacing exactly as drawn.
		Assert.True(Shows("Score : 2") && Shows("Best   : 3"));
		// Time stops and the HUD's AudioSource is disabled as soon as the key press is handled.
		// The pause texture shows on the next frame.
		Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find<GameControllernewone>().audio.enabled);
		Frames(1);
		Assert.True(Shows("pause"));
		Press("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find<GameControllernewone>().audio.enabled);
		// Restart from the pause dialog loads level 1 and sets the static score back to 0.
		Press("Pause");
		Press("Restart");
		Assert.Contains("load level 1", Engine.Events);
		Assert.Equal(0, GameControllernewone.score);
	}

	[Fact]
	public void GameOverSavesABeatenBestScore () {
		GameControllernewone.score = 5;
		GameControllernewone.playerHealth = 0;
		Frames(1);
		Assert.True(Shows("gameOver"));
		Assert.True(GameControllernewone.isPlayerDestroyed);
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		// 5 beats the stored 3, so game over has saved it.
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore"));
		Press("Restart");
		// Restart after game over sets time running again.
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find<GameControllernewone>());
	}
}

// The ad hooks, on the ad SDKs' stand-ins.
public class AdTests : Play {
	[Fact]
	public void AdmobShowsOneInterstitialOnceLoaded () {
		// Ten frames give the interstitial time to load, and exactly one show is logged.
		Scene(() => Make("Ads").AddComponent<AdmobInterstitial>());
		Frames(10);
		Assert.Equal(new[] { "ad: interstitial shown for ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX" }, Engine.Events);
	}

	[Fact]
	public void HeyzapStartsAndShowsOne () {
		Scene(() => Make("Ads").AddComponent<HeyZap>());
		// The start and one show are logged during scene setup, before any frame is stepped.
		Assert.Equal(new[] { "ad: Heyzap started for YOUR_HEYZAP_PUBLISHER_ID", "ad: Heyzap interstitial shown" }, Engine.Events);
	}

	[Fact]
	public void LeadboltLoadsADisplayAdAndLoadsAgainOnFailure () {
		LeadboltAd ad = null;
		Scene(() => ad = Make("Ads").AddComponent<LeadboltAd>());
		// One explicit load plus one from the failure callback gives two load events.
		LeadboltAd.loadDisplayAd();
		ad.onModuleFailedEvent();
		Assert.Equal(2, Count("ad: Leadbolt display ad loaded for section YOUR_SECTION_ID"));
	}

	[Fact]
	public void TheShowAdsButtonLabelsTheClickFrame () {
		Scene(() => Make("Ads").AddComponent<showAd>());
		// A click at (100, 100) makes "click" show on the frame after it, and it is gone again the
		// frame after that.
		Input.Hold(100, 100);
		Engine.Frame();
		Input.Release();
		Engine.Frame();
		Assert.True(Shows("click"));
		Engine.Frame();
		Assert.False(Shows("click"));
	}
}
