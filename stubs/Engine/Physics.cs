// Stand-in for the Unity engine's physics, kept plain: sphere colliders (a CharacterController
// counts as one), rays that return the nearest hit, rigid bodies that move by their velocity (no
// gravity) and OnCollisionEnter on both objects when a body starts to overlap.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public abstract class Collider : Component {
		internal abstract bool Contains (Vector3 point);
		internal abstract Vector3 ClosestPoint (Vector3 point);
		// Distance along a unit direction to where the ray enters, with the surface normal there.
		internal abstract bool Intersect (Vector3 origin, Vector3 direction, out float distance, out Vector3 normal);
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;

		internal override bool Contains (Vector3 point) { return (point - transform.position).sqrMagnitude <= radius * radius; }
		internal override Vector3 ClosestPoint (Vector3 point) {
			Vector3 d = point - transform.position;
			return d.magnitude <= radius ? point : transform.position + d.normalized * radius;
		}
		internal override bool Intersect (Vector3 origin, Vector3 direction, out float distance, out Vector3 normal) {
			Vector3 oc = origin - transform.position;
			float b = Vector3.Dot(oc, direction), c = oc.sqrMagnitude - radius * radius;
			float disc = b * b - c;
			distance = -b - (float)Math.Sqrt(Math.Max(disc, 0));
			normal = (origin + direction * distance - transform.position).normalized;
			return disc >= 0 && distance >= 0;
		}
	}

	public class CharacterController : SphereCollider { }

	public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeAll = 126 }

	public class Rigidbody : Component {
		public Vector3 velocity = Vector3.zero;
		public RigidbodyConstraints constraints;
		/// <summary>
		/// freezeRotation is stored but never read here, because bodies in this stub do not rotate.
		/// </summary>
		public bool freezeRotation;
		internal Vector3 force = Vector3.zero;

		public Vector3 position { get { return transform.position; } }

		// As Unity's default force mode: the force changes the velocity over the next physics step.
		public void AddForce (Vector3 force) { this.force += force; }
		/// <summary>
		/// The transform moves at once here, whereas Unity moves a kinematic body during the next
		/// physics step.
		/// </summary>
		public void MovePosition (Vector3 position) { transform.position = position; }
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public struct RaycastHit {
		public Vector3 point;
		public Vector3 normal;
		public Collider collider;
	}

	public static class Physics {
		static readonly HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Reset () { contacts.Clear(); }

		static IEnumerable<Collider> Colliders () {
			return Engine.SceneObjects().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<Collider>()).Where(c => !c.destroyed).ToList();
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
		}
		// The nearest collider along the ray; one that the ray starts inside is not hit, as in Unity.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			if (d == Vector3.zero) return false;
			float best = maxDistance;
			foreach (Collider c in Colliders()) {
				float distance;
				Vector3 normal;
				if (c.Contains(origin) || !c.Intersect(origin, d, out distance, out normal) || distance > best) continue;
				best = distance;
				hitInfo = new RaycastHit { point = origin + d * distance, normal = normal, collider = c };
			}
			return hitInfo.collider != null;
		}

		internal static void Step (float dt) {
			if (dt <= 0) return;
			var bodies = Engine.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList();
			foreach (Rigidbody body in bodies) {
				Vector3 v = body.velocity + body.force * dt;
				body.force = Vector3.zero;
				if ((body.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				body.velocity = v;
				body.transform.position += v * dt;
			}
			List<Collider> all = Colliders().ToList();
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			var began = new List<KeyValuePair<Collider, Collider>>();
			foreach (Rigidbody body in bodies)
				foreach (Collider a in all.Where(c => c.gameObject == body.gameObject))
					foreach (Collider b in all.Where(c => c.gameObject != body.gameObject)) {
						if (!a.Contains(b.ClosestPoint(a.transform.position)) && !b.Contains(a.ClosestPoint(b.transform.position))) continue;
						var pair = a.id < b.id ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a);
						if (now.Add(pair) && !contacts.Contains(pair)) began.Add(pair);
					}
			contacts.Clear();
			contacts.UnionWith(now);
			foreach (var pair in began) {
				Collide(pair.Key, pair.Value);
				Collide(pair.Value, pair.Key);
			}
		}

		static void Collide (Collider self, Collider other) {
			if (self.destroyed || other.destroyed) return;
			var collision = new Collision { gameObject = other.gameObject };
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed) Engine.Call(b, "OnCollisionEnter", collision);
		}
	}
}
