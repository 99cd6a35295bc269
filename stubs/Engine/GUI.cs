// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIText), textures and
// Resources. Nothing is drawn: each call of the frame's OnGUI pass is recorded for the host to print.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public enum ScaleMode { StretchToFill }

	public class Texture : Object {
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class ScriptableObject : Object { }

	public class GUIStyle {
		public string name = "";
		public int fontSize;
	}

	public class GUISkin : ScriptableObject {
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public class GUIText : Behaviour { }

	public static class GUI {
		// One recorded call: "button", "label" or "texture", where, its text, its texture's name and
		// its style's name.
		public sealed class Call {
			public string kind;
			public Rect rect;
			public string text;
			public string texture;
			public string style;
		}

		static List<Call> pass = new List<Call>();
		static bool clickTaken;

		// The calls of the last OnGUI pass, in order.
		public static IReadOnlyList<Call> Calls { get; private set; } = new List<Call>();
		public static GUISkin skin;

		internal static void Reset () { Calls = new List<Call>(); pass = new List<Call>(); skin = null; }
		internal static void BeginPass () { pass = new List<Call>(); clickTaken = false; }
		internal static void EndPass () { Calls = pass; }

		static void Record (string kind, Rect rect, string text, Texture texture, GUIStyle style = null) {
			pass.Add(new Call { kind = kind, rect = rect, text = text ?? "", texture = texture == null ? null : texture.name, style = style == null ? null : style.name });
		}

		// As Unity's, true in the pass where a click ends, the pointer let go inside it; the first
		// such button takes the click.
		static bool Clicked (Rect position) {
			if (clickTaken || !Input.releasedThisFrame || !position.Contains(Input.guiPointer)) return false;
			clickTaken = true;
			return true;
		}

		public static bool Button (Rect position, string text) { return Button(position, text, null); }
		public static bool Button (Rect position, string text, GUIStyle style) { Record("button", position, text, null, style); return Clicked(position); }
		public static bool Button (Rect position, Texture image, GUIStyle style) { Record("button", position, "", image, style); return Clicked(position); }

		public static void Label (Rect position, string text) { Record("label", position, text, null); }
		public static void Label (Rect position, string text, GUIStyle style) { Label(position, text); }

		// As Unity, a missing texture is not drawn, with a warning.
		public static void DrawTexture (Rect position, Texture image) {
			if (image == null) Engine.Report("warning: DrawTexture with no texture");
			else Record("texture", position, "", image);
		}
		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
	}

	public static class Resources {
		static readonly Dictionary<string, Texture> loaded = new Dictionary<string, Texture>();

		// A texture is Resources/<path>.png beside the program, its size read from the file.
		public static Object Load (string path, Type systemTypeInstance) {
			if (!systemTypeInstance.IsAssignableFrom(typeof(Texture2D))) return null;
			Texture texture;
			if (!loaded.TryGetValue(path, out texture)) {
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
				if (File.Exists(file)) {
					byte[] header = new byte[24];
					using (FileStream s = File.OpenRead(file)) s.ReadExactly(header, 0, 24);
					texture = new Texture2D(BigEndian(header, 16), BigEndian(header, 20)) { name = path };
				}
				loaded[path] = texture;
			}
			return texture;
		}

		static int BigEndian (byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}
}
