// Stand-in for the Unity engine's sound, animation, camera, renderer, PlayerPrefs, Handheld and
// AndroidJavaObject. Sound and animation are reported, not played; a camera gives the rays through
// its view; PlayerPrefs are kept in memory and Save writes them to a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length { get; private set; }
		public AudioClip (string name, float length) { this.name = name; this.length = length; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;
		public bool mute;

		void Sound (AudioClip played) {
			if (played == null) Engine.Report("warning: no AudioClip to play on " + name);
			else if (enabled && gameObject.activeInHierarchy) Engine.Report("sound " + played.name);
		}
		public void Play () { Sound(clip); }
		public void PlayOneShot (AudioClip clip) { Sound(clip); }
		/// <summary>
		/// volumeScale is ignored here, whereas Unity scales the one-shot's loudness by it.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) { Sound(clip); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Engine.Report("sound " + clip.name + " at " + position); }
	}

	public enum WrapMode { Once = 1, Loop = 2 }

	public enum PlayMode { StopAll = 4 }

	public class AnimationClip : Object {
		public float length { get; private set; }
		public AnimationClip (string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState {
		public string name;
		public float speed = 1;
		public int layer;
		public WrapMode wrapMode;
		public float length;
		internal bool playing;
		internal float started;

		// A state plays for its clip's length at its speed; a looping one until stopped.
		internal bool IsPlaying () {
			return playing && (wrapMode == WrapMode.Loop || speed == 0 || Time.time - started < length / Math.Abs(speed));
		}
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// A copy gets its own states, none playing.
		internal override void ClearEngineState () {
			states = states.Values.ToDictionary(s => s.name, s => new AnimationState { name = s.name, speed = s.speed, layer = s.layer, wrapMode = s.wrapMode, length = s.length });
		}

		public void AddClip (AnimationClip clip, string newName) {
			states[newName] = new AnimationState { name = newName, length = clip.length };
		}
		public AnimationState this[string name] { get { AnimationState s; states.TryGetValue(name, out s); return s; } }

		public bool Play (string animation) {
			AnimationState s = this[animation];
			if (s == null) {
				Engine.Report("warning: no animation " + animation + " on " + name);
				return false;
			}
			s.playing = true;
			s.started = Time.time;
			Engine.Report("animation " + animation + " on " + name);
			return true;
		}
		public bool Play (string animation, PlayMode mode) {
			if (mode == PlayMode.StopAll) Stop();
			return Play(animation);
		}
		/// <summary>
		/// fadeLength is ignored and the clip starts at once, whereas Unity blends from the playing
		/// animations over that many seconds.
		/// </summary>
		public void CrossFade (string animation, float fadeLength) { Play(animation); }
		public void Stop () { foreach (AnimationState s in states.Values) s.playing = false; }
		public void Stop (string name) { if (this[name] != null) this[name].playing = false; }
		public bool IsPlaying (string name) { return this[name] != null && this[name].IsPlaying(); }
		public bool isPlaying { get { return states.Values.Any(s => s.IsPlaying()); } }
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;

		// The first enabled camera tagged MainCamera.
		public static Camera main {
			get {
				return Engine.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}
		public static Camera mainCamera { get { return main; } }

		public Ray ViewportPointToRay (Vector3 position) {
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((2 * position.x - 1) * tan * aspect, (2 * position.y - 1) * tan, 1);
			// The ray starts at the camera's own position here, whereas Unity starts it on the
			// camera's near clipping plane.
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Renderer : Component { }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld {
		/// <summary>
		/// The body is empty here, whereas Unity sets the style that StartActivityIndicator then
		/// shows on Android.
		/// </summary>
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator () { Engine.Report("activity indicator"); }
	}

	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static string path;

		// Where Save writes, by default playerprefs.txt beside the program, or the file that the
		// environment variable PLAYERPREFS_FILE names. Setting it reads that file afresh.
		public static string FilePath {
			get { return path ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"); }
			set {
				path = value;
				values = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path)) {
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
			}
		}
		static Dictionary<string, string> Values { get { if (values == null) FilePath = FilePath; return values; } }

		public static string GetString (string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
		public static void SetString (string key, string value) { Values[key] = value; }
		public static int GetInt (string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }
		public static void SetInt (string key, int value) { Values[key] = value.ToString(); }
		public static void Save () { File.WriteAllLines(FilePath, Values.Select(p => p.Key + "\t" + p.Value)); }
	}

	// Makes the stand-in of the named Java class, a C# class of that full name, and calls its
	// methods by name.
	public class AndroidJavaObject {
		readonly object instance;

		public AndroidJavaObject (string className, params object[] args) {
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
			if (type == null) throw new Exception("java.lang.ClassNotFoundException: " + className);
			instance = Activator.CreateInstance(type, args);
		}

		public void Call (string methodName, params object[] args) { Call<object>(methodName, args); }
		public ReturnType Call<ReturnType> (string methodName, params object[] args) {
			MethodInfo m = instance.GetType().GetMethod(methodName);
			if (m == null) throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			return (ReturnType)m.Invoke(instance, args);
		}
	}
}
