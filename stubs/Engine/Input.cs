// Stand-in for the Unity engine's Input and Screen. The host feeds one pointer, which is both the
// mouse and touch 0, and key presses; positions read back as Unity gives them, origin bottom left.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode {
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow
	}

	public struct Touch {
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Input {
		static bool held, wasHeld;
		static Vector2 pointer, lastPointer;
		static readonly List<KeyCode> queued = new List<KeyCode>();
		static readonly List<KeyCode> down = new List<KeyCode>();

		// The host's side: GUI coordinates, origin top left.
		public static void Hold (float x, float y) { held = true; pointer = new Vector2(x, y); }
		public static void Release () { held = false; }
		public static void PressKey (KeyCode key) { queued.Add(key); }

		internal static bool pressedThisFrame { get { return held && !wasHeld; } }
		internal static bool releasedThisFrame { get { return !held && wasHeld; } }
		internal static Vector2 guiPointer { get { return pointer; } }

		internal static void Reset () { held = wasHeld = false; queued.Clear(); down.Clear(); }
		internal static void BeginFrame () {
			down.Clear();
			down.AddRange(queued);
			queued.Clear();
			if (!wasHeld) lastPointer = pointer;
		}
		internal static void EndFrame () { wasHeld = held; lastPointer = pointer; }

		static Vector2 delta { get { return new Vector2(pointer.x - lastPointer.x, lastPointer.y - pointer.y); } }

		public static Vector3 mousePosition { get { return new Vector3(pointer.x, Screen.height - pointer.y, 0); } }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetKeyDown (KeyCode key) { return down.Contains(key); }
		public static bool anyKeyDown { get { return down.Count > 0 || pressedThisFrame; } }

		// The mouse axes are its movement this frame, at Unity's default sensitivity of 0.1.
		public static float GetAxis (string axisName) {
			if (axisName == "Mouse X") return delta.x * 0.1f;
			if (axisName == "Mouse Y") return delta.y * 0.1f;
			return 0;
		}

		public static int touchCount { get { return held ? 1 : 0; } }
		public static Touch GetTouch (int index) {
			if (index >= touchCount) throw new System.ArgumentException("Index out of bounds.");
			return new Touch { position = mousePosition, deltaPosition = delta };
		}
	}
}
