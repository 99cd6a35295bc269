// Stand-in for the Unity engine's player loop, scene loading and Time. The host registers a builder
// for each scene index, loads one and runs frames; what would be seen or heard is reported as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const int FramesPerSecond = 60;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static bool loading;
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static int pendingLevel = -1;

		// What happened since the host last took it: levels, URLs, sounds, logs, errors.
		public static readonly List<string> Events = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get; internal set; }

		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float due;
		}

		public static void Report (string text) { Events.Add(text); }

		public static void RegisterScene (int index, Action build) { scenes[index] = build; }

		// Back to nothing: no objects, no scenes, time at zero (tests start here).
		public static void Reset () {
			objects.Clear(); pendingDestroys.Clear(); invokes.Clear(); scenes.Clear();
			Events.Clear(); Errors.Clear();
			pendingLevel = -1; QuitRequested = false;
			Time.Reset(); Input.Reset(); GUI.Reset(); Physics.Reset();
			AudioListener.volume = 1;
			Application.loadedLevel = 0;
		}

		// Keeps a GameObject, with its children, outside the running scene, as Unity keeps prefabs
		// in the assets.
		public static GameObject Asset (GameObject prefab) {
			prefab.SetAsset(true);
			return prefab;
		}

		// The objects of the running scene, prefabs left out.
		public static IEnumerable<GameObject> SceneObjects () {
			return objects.Where(g => !g.isAsset && !g.destroyed);
		}

		internal static void RequestLevel (int index) { pendingLevel = index; }

		// Drops every object and builds the scene from its builder; Awake runs once it is built.
		public static void LoadLevel (int index) {
			Action build;
			if (!scenes.TryGetValue(index, out build)) {
				Report("error: level " + index + " is not in the build");
				return;
			}
			foreach (GameObject g in objects) {
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			objects.Clear(); pendingDestroys.Clear(); invokes.Clear(); Physics.Reset();
			Application.loadedLevel = index;
			loading = true;
			try { build(); } finally { loading = false; }
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) g.Activated();
		}

		public static void Run (float seconds) {
			int frames = (int)Math.Round(seconds * FramesPerSecond);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		// One frame, in Unity's order as the stand-in keeps it.
		public static void Frame () {
			Time.BeginFrame();
			Input.BeginFrame();
			foreach (MonoBehaviour b in Running().ToList())
				if (IsRunning(b) && !b.started) {
					b.started = true;
					Call(b, "Start");
				}
			Each("Update");
			foreach (MonoBehaviour b in Running().ToList())
				foreach (Coroutine co in b.coroutines.ToList())
					if (IsRunning(b) && b.coroutines.Contains(co) && co.Ready() && !co.Step()) b.coroutines.Remove(co);
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList()) {
				if (i.target.destroyed || !i.target.gameObject.activeInHierarchy || !invokes.Contains(i)) continue;
				invokes.Remove(i);
				Call(i.target, i.method);
			}
			Each("LateUpdate");
			Physics.Step(Time.deltaTime);
			GUI.BeginPass();
			Each("OnGUI");
			GUI.EndPass();
			foreach (var d in pendingDestroys.Where(d => d.Value <= Time.time).ToList()) {
				pendingDestroys.Remove(d);
				DestroyNow(d.Key);
			}
			Input.EndFrame();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
		}

		static IEnumerable<MonoBehaviour> Running () {
			return SceneObjects().ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(IsRunning);
		}
		static bool IsRunning (MonoBehaviour b) {
			return !b.destroyed && b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
		}
		static void Each (string method) {
			foreach (MonoBehaviour b in Running().ToList())
				if (IsRunning(b)) Call(b, method);
		}

		static void DestroyNow (Object obj) {
			if (obj.destroyed) return;
			if (obj is GameObject) {
				var g = (GameObject)obj;
				foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove(g);
			} else if (obj is Component) {
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
			obj.destroyed = true;
			invokes.RemoveAll(i => i.target.destroyed);
		}

		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal static MethodInfo Method (Type type, string name, params Type[] parameters) {
			var key = new KeyValuePair<Type, string>(type, name + parameters.Length);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = type; m == null && t != null; t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
				methods[key] = m;
			}
			return m;
		}

		// Calls a script's method by name, as Unity does its messages; an exception is logged and
		// the frame goes on.
		internal static void Call (MonoBehaviour target, string name, params object[] args) {
			MethodInfo m = Method(target.GetType(), name, args.Select(a => a.GetType()).ToArray());
			if (m == null) return;
			try {
				object result = m.Invoke(target, args);
				if (result is IEnumerator) target.StartCoroutine((IEnumerator)result);
			} catch (TargetInvocationException e) {
				Fail(target.GetType().Name + "." + name, e.InnerException);
			}
		}

		internal static void Fail (string where, Exception e) {
			string text = "error: " + e.GetType().Name + " in " + where + ": " + e.Message;
			Errors.Add(text + "\n" + e.StackTrace);
			Report(text);
		}
	}

	public static class Time {
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale = 1;

		internal static void Reset () { time = 0; deltaTime = 0; frameCount = 0; timeScale = 1; }
		internal static void BeginFrame () {
			frameCount++;
			// Game time advances by a fixed timeScale/60 s per frame, so 60 frames at timeScale 1
			// reach time 1 exactly; Unity measures real frame time instead.
			deltaTime = timeScale / Engine.FramesPerSecond;
			time += deltaTime;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		int yieldFrame;
		float resumeTime;

		// Waits end on a later frame, once game time has reached them.
		internal bool Ready () { return Time.frameCount > yieldFrame && Time.time >= resumeTime; }

		internal bool Step () {
			try {
				if (!routine.MoveNext()) return false;
			} catch (Exception e) {
				Engine.Fail(owner.GetType().Name + " coroutine", e);
				return false;
			}
			yieldFrame = Time.frameCount;
			var wait = routine.Current as WaitForSeconds;
			// Any yielded value other than WaitForSeconds, a Coroutine included, resumes on the
			// next frame, whereas Unity waits for a yielded Coroutine to finish.
			resumeTime = wait != null ? Time.time + wait.seconds : 0;
			return true;
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// Always LinuxPlayer, whatever the host runs on; Unity reports the actual platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		// The level is loaded at the end of the frame.
		public static void LoadLevel (int index) {
			Engine.Report("load level " + index);
			Engine.RequestLevel(index);
		}
		/// <summary>
		/// OpenURL only reports the URL, whereas Unity opens it.
		/// </summary>
		public static void OpenURL (string url) { Engine.Report("open URL " + url); }
		public static void Quit () {
			Engine.Report("quit");
			Engine.QuitRequested = true;
		}
	}

	public enum RuntimePlatform { WindowsEditor = 7, LinuxPlayer = 13 }

	public static class Debug {
		public static void Log (object message) { Engine.Report("log " + message); }
		/// <summary>
		/// DrawLine and DrawRay do nothing here, whereas Unity draws them in the editor's Scene
		/// view.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
}
