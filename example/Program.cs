// The start: loads scene 0 and reads commands from standard input, one a line, printing after each
// what the screen shows, what the main camera sees and what happened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {

	const string Usage = "commands: wait S | click X Y | press N | hold X Y S | drag X Y DX DY S | key NAME | quit";

	public static void Main () {
		// Invariant culture makes float parsing and the F1/F2 formats use a dot, whatever the
		// machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.LoadLevel(0);
		// One frame runs before the first Describe so that GUI.Calls already holds a recorded
		// OnGUI pass.
		Engine.Frame();
		Console.WriteLine(Usage);
		Console.Write(Describe());
		string line;
		// The loop ends on quit, when the engine asks to quit, or when standard input runs out.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			float number;
			// A word that does not parse becomes NaN, which Command then rejects, so "click 5 x"
			// prints the usage.
			float[] numbers = words.Skip(1).Select(w => float.TryParse(w, out number) ? number : float.NaN).ToArray();
			if (!Command(words[0], numbers, words)) {
				Console.WriteLine(Usage);
				continue;
			}
			Console.Write(Describe());
		}
	}

	static bool Command (string name, float[] n, string[] words) {
		// Only key takes a name rather than numbers, so it is the one command exempt from the NaN
		// check.
		if (name != "key" && n.Any(float.IsNaN)) return false;
		switch (name) {
		case "wait" when n.Length == 1:
			Engine.Run(n[0]);
			return true;
		case "click" when n.Length == 2:
			Tap(n[0], n[1]);
			return true;
		case "press" when n.Length == 1:
			// Buttons are counted in recorded order, as Describe numbers them, so "press 2" taps
			// the centre of the second listed button.
			var buttons = GUI.Calls.Where(c => c.kind == "button").ToList();
			if (n[0] < 1 || n[0] > buttons.Count) return false;
			Rect r = buttons[(int)n[0] - 1].rect;
			Tap(r.x + r.width / 2, r.y + r.height / 2);
			return true;
		case "hold" when n.Length == 3:
			Drag(n[0], n[1], 0, 0, n[2]);
			return true;
		case "drag" when n.Length == 5:
			Drag(n[0], n[1], n[2], n[3], n[4]);
			return true;
		case "key" when words.Length == 2:
			KeyCode key;
			// The key name is matched ignoring case, so "escape" finds KeyCode.Escape.
			if (!Enum.TryParse(words[1], true, out key)) return false;
			Input.PressKey(key);
			// The first frame sees the key down; the second lets the screen show its effect.
			Engine.Frame();
			Engine.Frame();
			return true;
		}
		return false;
	}

	// Pressed for a frame, let go on the next (where a GUI button takes the click), then one more
	// frame so that the screen shows what it did.
	public static void Tap (float x, float y) {
		Input.Hold(x, y);
		Engine.Frame();
		Input.Release();
		Engine.Frame();
		Engine.Frame();
	}

	// Holds the pointer at X,Y while it moves evenly by DX,DY, then lets go for a frame.
	public static void Drag (float x, float y, float dx, float dy, float seconds) {
		// At least one frame runs, so a hold of zero seconds still presses for a frame.
		int frames = Math.Max(1, (int)Math.Round(seconds * Engine.FramesPerSecond));
		for (int i = 0; i < frames && !Engine.QuitRequested; i++) {
			// Dividing by frames - 1 puts the last frame at the full offset: with 20 frames, frame
			// i sits at i/19 of DX,DY. A single frame divides by 1 and stays at X,Y.
			Input.Hold(x + dx * i / Math.Max(1, frames - 1), y + dy * i / Math.Max(1, frames - 1));
			Engine.Frame();
		}
		Input.Release();
		Engine.Frame();
	}

	public static string Describe () {
		var text = new System.Text.StringBuilder();
		text.AppendFormat("-- {0:F2} s, level {1}\nscreen:\n", Time.time, Application.loadedLevel);
		int button = 0;
		foreach (GUI.Call c in GUI.Calls) {
			text.Append(c.kind == "button" ? "  [" + ++button + "] " : "      ").Append(c.kind).Append(' ').Append(c.rect);
			if (c.text != "") text.Append(" \"").Append(c.text).Append('"');
			if (c.texture != null) text.Append(' ').Append(c.texture);
			if (!string.IsNullOrEmpty(c.style)) text.Append(" (").Append(c.style).Append(')');
			text.Append('\n');
		}
		text.Append("camera sees:\n");
		foreach (string seen in CameraView()) text.Append("  ").Append(seen).Append('\n');
		text.Append("happened:\n");
		// Repeated events print once with a count, so three identical reports read "(x3)".
		foreach (var e in Engine.Events.GroupBy(e => e)) text.Append("  ").Append(e.Key).Append(e.Count() > 1 ? " (x" + e.Count() + ")" : "").Append('\n');
		// The events are cleared here, so each description shows only what happened since the last
		// one.
		Engine.Events.Clear();
		return text.ToString();
	}

	// The renderer's plain stand-in: each tagged object in the main camera's view, by bearing,
	// elevation and distance.
	static IEnumerable<string> CameraView () {
		Camera cam = Camera.main;
		if (cam == null) yield break;
		float halfHeight = cam.fieldOfView / 2;
		// The horizontal half-angle comes from the vertical one and the aspect ratio: a 60 degree
		// view at 1280x720 gives about 45.7 degrees.
		float halfWidth = (float)Math.Atan(Math.Tan(halfHeight * Mathf.Deg2Rad) * Screen.width / Screen.height) * Mathf.Rad2Deg;
		// The list is a snapshot, so the scan does not read the scene while the caller iterates
		// lazily.
		foreach (GameObject g in Engine.SceneObjects().Where(g => g.activeInHierarchy && g.tag != "Untagged" && g.tag != "MainCamera").ToList()) {
			// The offset is turned into camera space, where z points ahead, x right and y up.
			Vector3 local = Quaternion.Inverse(cam.transform.rotation) * (g.transform.position - cam.transform.position);
			float bearing = (float)Math.Atan2(local.x, local.z) * Mathf.Rad2Deg;
			float elevation = (float)Math.Atan2(local.y, Math.Sqrt(local.x * local.x + local.z * local.z)) * Mathf.Rad2Deg;
			// Objects nearer than 2 m or behind the camera are skipped, as are those outside the
			// view's half-angles.
			if (local.magnitude < 2 || local.z <= 0 || Math.Abs(bearing) > halfWidth || Math.Abs(elevation) > halfHeight) continue;
			yield return string.Format("{0} [{1}]: {2:F1} deg {3}, {4:F1} deg {5}, {6:F0} m", g.name, g.tag,
				Math.Abs(bearing), bearing < 0 ? "left" : "right", Math.Abs(elevation), elevation < 0 ? "down" : "up", local.magnitude);
		}
	}
}
