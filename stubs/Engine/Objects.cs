// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with Unity's rules for destroyed objects, activation and copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		static int serial;
		string objectName = "";
		internal bool destroyed;
		internal int id = ++serial;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null and tests false, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return o != null; }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode () { return base.GetHashCode(); }

		public static void Destroy (Object obj) { Destroy(obj, 0); }
		public static void Destroy (Object obj, float t) {
			if (obj == null) return;
			Engine.pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		// Copies the whole GameObject with its children and components; references that pointed
		// inside the original point at the copy.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Value is Component) Remap((Component)pair.Value, map);
			copy.Activated();
			return map[original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			if (parent != null) copy.transform.SetParent(parent, false);
			foreach (Component c in source.components)
				if (!(c is Transform) && !c.destroyed) {
					// MemberwiseClone copies every field, private and unserialized ones too,
					// whereas Unity copies only serialized fields and leaves the rest at their
					// initial values.
					var clone = (Component)c.MemberwiseClone();
					clone.gameObject = copy;
					clone.id = ++serial;
					clone.ClearEngineState();
					copy.components.Add(clone);
					map[c] = clone;
				}
			foreach (Transform child in source.transform.children.ToArray())
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void Remap (Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					if (value is Object && map.ContainsKey((Object)value)) f.SetValue(c, map[(Object)value]);
					else if (value is Array) {
						var array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++) {
							var item = array.GetValue(i) as Object;
							if ((object)item != null && map.ContainsKey(item)) array.SetValue(map[item], i);
						}
						f.SetValue(c, array);
					}
				}
		}

		public static Object FindObjectOfType (Type type) {
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		// An array of the asked type, of the active objects in the scene.
		public static Object[] FindObjectsOfType (Type type) {
			var found = Engine.SceneObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components).Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToList();
			Array array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name, params Type[] components) {
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components.Add(transform);
			Engine.objects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		public bool activeSelf { get { return active; } internal set { active = value; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Activated();
			if (was && !activeInHierarchy) Deactivated();
		}

		// Awake runs for each component of the subtree that first becomes active in the scene.
		internal void Activated () {
			if (Engine.loading || isAsset || destroyed || !activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) ((MonoBehaviour)c).AwakeOnce();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Activated();
		}
		// A deactivated object's coroutines stop, as Unity's do.
		void Deactivated () {
			foreach (Component c in components)
				if (c is MonoBehaviour) ((MonoBehaviour)c).coroutines.Clear();
			foreach (Transform child in transform.children) if (child.gameObject.activeSelf) child.gameObject.Deactivated();
		}

		internal void SetAsset (bool asset) {
			isAsset = asset;
			foreach (Transform child in transform.children) child.gameObject.SetAsset(asset);
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
		}
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }

		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) ((MonoBehaviour)c).AwakeOnceIfRunning();
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find (string name) {
			return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag (string tag) {
			return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// The tag can only be read through a component here, whereas Unity's Component.tag can
		/// also be set.
		/// </summary>
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }

		internal virtual void ClearEngineState () { }
	}

	public class Behaviour : Component {
		/// <summary>
		/// enabled is a plain field here, so changing it calls neither OnEnable nor OnDisable as
		/// Unity's enabled property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		internal override void ClearEngineState () {
			awoken = started = false;
			coroutines = new List<Coroutine>();
		}

		internal void AwakeOnce () {
			if (awoken) return;
			awoken = true;
			Engine.Call(this, "Awake");
		}
		internal void AwakeOnceIfRunning () {
			if (!Engine.loading && !gameObject.isAsset) AwakeOnce();
		}

		public static void print (object message) { Debug.Log(message); }

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time });
		}
		public void CancelInvoke (string methodName) {
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		// Runs the routine to its first yield at once; the frame loop resumes it.
		public Coroutine StartCoroutine (IEnumerator routine) {
			var co = new Coroutine { routine = routine, owner = this };
			if (co.Step()) coroutines.Add(co);
			return co;
		}
		public Coroutine StartCoroutine_Auto (IEnumerator routine) { return StartCoroutine(routine); }
	}

	public sealed class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition = Vector3.zero;
		Quaternion local = Quaternion.identity;

		public Quaternion localRotation { get { return local; } set { local = value.Normalized(); } }

		public Transform parent { get { return parentTransform; } }
		public void SetParent (Transform newParent, bool worldPositionStays) {
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
				gameObject.SetAsset(newParent.gameObject.isAsset);
			}
			if (worldPositionStays) { position = p; rotation = r; }
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? local : parentTransform.rotation * local; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value.Normalized(); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRotation = local * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection (float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }

		// "A/B" walks down by child names, active or not.
		public Transform Find (string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.FirstOrDefault(c => c.gameObject.name == part && !c.destroyed);
				if (t == null) return null;
			}
			return t;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
