// Stand-in for Unity's engine (UnityEngine), which can't run on this machine: 2D colliders, the
// rigid body and the raycast that src/ calls. Circles are triggers; boxes are solid ground that only
// the raycast sees.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float rotation;
		public float mass = 1;
		float ground = float.NaN;

		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * (Engine.step / mass);
		}

		/// <summary>One fixed step: gravity pulls down, but never below the height the body was placed at.</summary>
		internal void Simulate()
		{
			if (float.IsNaN(ground)) ground = transform.position.y;
			velocity.y -= 9.81f * Engine.step;
			Vector3 p = transform.position + new Vector3(velocity.x, velocity.y) * Engine.step;
			if (p.y < ground) {
				p.y = ground;
				velocity.y = 0;
			}
			transform.position = p;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		/// <summary>The first enabled collider that the segment enters; as with "Queries Start In Colliders" off, one that holds its origin is not hit.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			direction = direction * (1 / direction.magnitude);
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			foreach (CircleCollider2D c in Engine.Live<CircleCollider2D>().Where(c => c.enabled)) {
				Vector2 toCentre = (Vector2)c.transform.position - origin;
				float along = Math.Clamp(toCentre.x * direction.x + toCentre.y * direction.y, 0, distance);
				float miss = (toCentre - direction * along).magnitude;
				if (miss > c.radius || toCentre.magnitude <= c.radius) continue;
				float entry = along - MathF.Sqrt(c.radius * c.radius - miss * miss);
				if (entry < nearest) {
					nearest = entry;
					hit.collider = c;
				}
			}
			foreach (BoxCollider2D b in Engine.Live<BoxCollider2D>().Where(b => b.enabled)) {
				Vector2 low = (Vector2)b.transform.position - b.size * 0.5f;
				float entry = 0, exit = distance;
				Slab(origin.x, direction.x, low.x, low.x + b.size.x, ref entry, ref exit);
				Slab(origin.y, direction.y, low.y, low.y + b.size.y, ref entry, ref exit);
				if (entry > 0 && entry <= exit && entry < nearest) {
					nearest = entry;
					hit.collider = b;
				}
			}
			return hit;
		}

		/// <summary>Narrows the part of the ray that lies between low and high on one axis.</summary>
		static void Slab(float origin, float direction, float low, float high, ref float entry, ref float exit)
		{
			float a = (low - origin) / direction, b = (high - origin) / direction;
			entry = Math.Max(entry, Math.Min(a, b));
			exit = Math.Min(exit, Math.Max(a, b));
		}
	}
}
