// Stand-in for the Unity engine's 2D physics (UnityEngine.dll): bodies under gravity, collider boxes around
// the transform's position, trigger and collision messages, push-out, and ray casts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f, mass = 1f;
		internal Vector2 force;
		public void AddForce(Vector2 force) => this.force += force;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 half => Vector2.zero;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 half => size * .5f;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = .5f;
		/// <summary>
		/// A circle collides and takes clicks as a square of side 2 × radius, unlike Unity's round
		/// collider.
		/// </summary>
		internal override Vector2 half => new Vector2(radius, radius);
	}

	/// A 3D box: here it only takes clicks.
	public class BoxCollider : Behaviour
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		internal static HashSet<(Collider2D, Collider2D)> pairs = new HashSet<(Collider2D, Collider2D)>();
		const float step = (float)Engine.fixedStep;

		static List<Collider2D> Colliders() => Engine.Live().SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();

		/// One fixed step: forces and gravity, moves, then the messages of the pairs that meet.
		internal static void Step() {
			foreach (var b in Engine.Live().Select(g => g.rigidbody2D).Where(b => b != null)) {
				if (!b.isKinematic) {
					b.velocity += (b.force / b.mass + new Vector2(0, -9.81f * b.gravityScale)) * step;
					b.transform.position += (Vector3)(b.velocity * step);
				}
				b.force = Vector2.zero;
			}
			var cols = Colliders();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++) {
					Collider2D a = cols[i], c = cols[j];
					Rigidbody2D ra = a.rigidbody2D, rc = c.rigidbody2D;
					if (ra == null && rc == null || a.gameObject == c.gameObject) continue;
					var pair = (a, c);
					Vector2 d = a.transform.position - c.transform.position;
					float ox = a.half.x + c.half.x - Math.Abs(d.x), oy = a.half.y + c.half.y - Math.Abs(d.y);
					bool overlap = ox > 0 && oy > 0;
					if (a.isTrigger || c.isTrigger) {
						if (overlap) Both(a, c, pairs.Add(pair) ? "OnTriggerEnter2D" : "OnTriggerStay2D");
						else if (pairs.Remove(pair)) Both(a, c, "OnTriggerExit2D");
					} else if (overlap) {
						var body = ra != null && !ra.isKinematic ? ra : rc != null && !rc.isKinematic ? rc : null;
						if (body == null) continue;
						float away = body == ra ? 1 : -1;
						if (ox < oy) {
							body.transform.position += new Vector3((d.x < 0 ? -ox : ox) * away, 0);
							body.velocity.x = 0;
						} else {
							body.transform.position += new Vector3(0, (d.y < 0 ? -oy : oy) * away);
							body.velocity.y = 0;
						}
						// Only OnCollisionEnter2D is sent; there are no Stay or Exit collision
						// messages, unlike Unity.
						if (pairs.Add(pair)) {
							Engine.SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = c.gameObject });
							Engine.SendAll(c.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
						}
					} else if (ox < -.01f || oy < -.01f) pairs.Remove(pair);
				}
		}

		static void Both(Collider2D a, Collider2D c, string message) {
			Engine.SendAll(a.gameObject, message, c);
			Engine.SendAll(c.gameObject, message, a);
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			var hit = new RaycastHit2D();
			foreach (var c in Colliders()) {
				Vector2 p = c.transform.position, h = c.half;
				float near = 0, far = distance;
				for (int k = 0; k < 2; k++)
					if (direction[k] == 0) {
						if (Math.Abs(origin[k] - p[k]) > h[k]) far = -1;
					} else {
						float t1 = (p[k] - h[k] - origin[k]) / direction[k], t2 = (p[k] + h[k] - origin[k]) / direction[k];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
				if (near <= far) { hit.collider = c; distance = near; }
			}
			return hit;
		}
	}
}
