/*
 * A plain stand-in for the Unity engine's 2D physics, not the engine: bodies with velocity, mass
 * and gravity, box colliders that bodies land on, layer masks and a circle overlap test.
 */
using System;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1f;
		public float gravityScale = 1f;
		public void AddForce (Vector2 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
		public void Sleep () { velocity = new Vector2 (0, 0); }
		public void WakeUp () { }
	}

	// A box of the given size centred on its object.
	public class Collider2D : Component {
		public Vector2 size = new Vector2 (1, 1);
		public float top { get { return transform.position.y + size.y / 2; } }
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask (int value) { return new LayerMask { value = value }; }
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2 (0, -9.81f);

		// A collider on one of the mask's layers whose box lies within radius of the point, or null.
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			foreach (var g in GameObject.all) {
				var c = g.GetComponent<Collider2D> ();
				if (c == null || (layerMask & (1 << g.layer)) == 0) continue;
				Vector2 p = c.transform.position;
				float dx = Math.Max (Math.Abs (point.x - p.x) - c.size.x / 2, 0);
				float dy = Math.Max (Math.Abs (point.y - p.y) - c.size.y / 2, 0);
				if (dx * dx + dy * dy <= radius * radius) return c;
			}
			return null;
		}

		// One fixed step: gravity, then each body moves by its velocity, and a falling body that
		// crosses the top of another object's collider stops on it.
		public static void Simulate (float step) {
			foreach (var g in GameObject.all.ToArray ()) {
				var body = g.GetComponent<Rigidbody2D> ();
				if (body == null) continue;
				body.velocity = body.velocity + gravity * (body.gravityScale * step);
				var own = g.GetComponent<Collider2D> ();
				float half = own ? own.size.y / 2 : 0, halfW = own ? own.size.x / 2 : 0;
				Vector3 from = g.transform.position, to = from + (Vector3)(body.velocity * step);
				foreach (var o in GameObject.all) {
					var c = o.GetComponent<Collider2D> ();
					if (o == g || c == null) continue;
					bool across = Math.Abs (to.x - c.transform.position.x) < halfW + c.size.x / 2;
					if (across && body.velocity.y <= 0 && from.y - half >= c.top - 0.001f && to.y - half < c.top) {
						to.y = c.top + half;
						body.velocity.y = 0;
					}
				}
				g.transform.position = to;
			}
		}
	}
}
