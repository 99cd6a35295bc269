using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine with its own prefs file, builds a scene and plays frames
// with input, as the example does.
public abstract class Play {
	protected Play () {
		Engine.Reset();
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		UnityEngine.Random.seed = 1;
		HeliInstantiate.isNextBox = HeliInstantiate.isRotateTowardsPlayer = false;
		HeliInstantiate_fitscript.isNextBox = HeliInstantiate_fitscript.isRotateTowardsPlayer = false;
		jetsInstantiate_fitscript.isNextBox = jetsInstantiate_fitscript.isRotateTowardsPlayer = false;
		HeliAIReturn.heliDepart = OrbController.isFire = false;
	}

	// Builds the scene as level 0 and runs its first frame.
	protected static void Scene (Action build) {
		Engine.RegisterScene(0, build);
		Engine.LoadLevel(0);
		Engine.Frame();
	}

	protected static void Battle () {
		Scenes.Register();
		Engine.LoadLevel(1);
		Engine.Frame();
	}

	protected static T Find<T> () where T : Component { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }

	protected static GameObject Make (string name, Transform parent = null, string tag = "Untagged") {
		return Scenes.Make(name, parent, Vector3.zero, tag);
	}

	protected static void Seconds (float s) { Engine.Run(s); }

	protected static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

	// Taps the middle of the last frame's button with that text, texture or style.
	protected static void Press (string what) {
		GUI.Call b = Button(what);
		Assert.True(b != null, "no button " + what + " on the screen");
		Program.Tap(b.rect.x + b.rect.width / 2, b.rect.y + b.rect.height / 2);
	}

	protected static GUI.Call Button (string what) {
		return GUI.Calls.FirstOrDefault(c => c.kind == "button" && (c.text == what || c.texture == what || c.style == what));
	}

	protected static bool Shows (string what) {
		return GUI.Calls.Any(c => c.text == what || c.texture == what || c.style == what);
	}

	// Holds the pointer still at X,Y for that many frames, then lets go (the example's drag).
	protected static void Hold (float x, float y, int frames) { Program.Drag(x, y, 0, 0, (float)frames / Engine.FramesPerSecond); }

	protected static void Key (KeyCode key) {
		Input.PressKey(key);
		Engine.Frame();
	}

	protected static int Count (string happened) { return Engine.Events.Count(e => e == happened); }
}
