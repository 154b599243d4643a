// Stands in for the Unity engine's 2D physics, in its plainest form.
// Leaves out gravity, mass, drag and solid collisions: a body moves by its velocity, and every
// pair of enabled colliders on active objects is told when it begins, goes on and stops overlapping.
// A collider sits at its object's position; its scale is left out.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;

		/// <summary>Mass 1: the force changes the velocity over one step.</summary>
		public void AddForce (Vector2 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public abstract class Collider2D : Behaviour
	{
		internal abstract float DistanceTo (Vector2 point);

		internal abstract bool Overlaps (Collider2D other);
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override float DistanceTo (Vector2 point)
		{
			Vector2 d = point - (Vector2)transform.position;
			return Math.Max (0, (float)Math.Sqrt (d.x * d.x + d.y * d.y) - radius);
		}

		internal override bool Overlaps (Collider2D other)
		{
			return other.DistanceTo (transform.position) < radius;
		}
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		internal override float DistanceTo (Vector2 point)
		{
			Vector2 center = transform.position;
			float dx = Math.Max (0, Math.Abs (point.x - center.x) - size.x / 2);
			float dy = Math.Max (0, Math.Abs (point.y - center.y) - size.y / 2);
			return (float)Math.Sqrt (dx * dx + dy * dy);
		}

		internal override bool Overlaps (Collider2D other)
		{
			BoxCollider2D box = other as BoxCollider2D;
			if (box == null) {
				return other.Overlaps (this);
			}
			Vector2 d = transform.position - box.transform.position;
			return Math.Abs (d.x) < (size.x + box.size.x) / 2 && Math.Abs (d.y) < (size.y + box.size.y) / 2;
		}
	}

	internal static class Physics2D
	{
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		internal static void Step ()
		{
			foreach (Rigidbody2D body in Engine.Active<Rigidbody2D> ()) {
				body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
			}
			List<Collider2D> colliders = Engine.Active<Collider2D> ().Where (c => c.enabled).ToList ();
			var now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					if (colliders[i].Overlaps (colliders[j])) {
						now.Add ((colliders[i], colliders[j]));
					}
				}
			}
			foreach (var pair in now) {
				Tell (pair, touching.Contains (pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			}
			foreach (var pair in touching.Where (p => !now.Contains (p))) {
				Tell (pair, "OnTriggerExit2D");
			}
			touching = now;
		}

		/// <summary>Each side is handed the other's collider; a side that is gone hears nothing.</summary>
		private static void Tell ((Collider2D a, Collider2D b) pair, string message)
		{
			Engine.Send (pair.a.gameObject, message, pair.b);
			Engine.Send (pair.b.gameObject, message, pair.a);
		}
	}
}
