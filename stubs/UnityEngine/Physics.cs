// Stand-in for the Unity engine (UnityEngine): 2D colliders, rigidbody, collisions, Physics2D.Linecast, LayerMask.
// Nothing is simulated: Linecast tests the segment against the boxes of enabled scene BoxCollider2Ds.
using System;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;
		public override Bounds bounds
		{
			get
			{
				var s = transform.lossyScale;
				// Rotation is ignored and the offset is added without scaling, unlike Unity, whose
				// bounds enclose the box after the transform's full rotation and scale.
				return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), 0));
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1;
	}

	public class Collision2D
	{
		public Collision2D(Collider2D collider) { this.collider = collider; }
		public Collider2D collider { get; }
		public GameObject gameObject => collider?.gameObject;
		public Transform transform => collider?.transform;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;
		public float distance, fraction;
		public Transform transform => collider?.transform;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		/// <summary>
		/// Here the default mask takes every layer, unlike Unity, whose default skips the Ignore
		/// Raycast layer.
		/// </summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end) => Linecast(start, end, ~0);
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			var best = new RaycastHit2D { fraction = float.MaxValue };
			Vector2 d = end - start;
			foreach (var go in EngineHost.objects)
			{
				if (go.destroyed || (layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
				foreach (var c in go.components)
				{
					if (!(c is BoxCollider2D box) || !box.enabled || c.destroyed) continue;
					var b = box.bounds;
					float t0 = 0, t1 = 1;
					if (!Slab(start.x, d.x, b.min.x, b.max.x, ref t0, ref t1) || !Slab(start.y, d.y, b.min.y, b.max.y, ref t0, ref t1)) continue;
					if (t0 < best.fraction) best = new RaycastHit2D { collider = box, fraction = t0, point = start + d * t0, distance = d.magnitude * t0 };
				}
			}
			return best.collider == null ? default : best;
		}

		static bool Slab(float s, float d, float lo, float hi, ref float t0, ref float t1)
		{
			if (Math.Abs(d) < 1e-9f) return s >= lo && s <= hi;
			float a = (lo - s) / d, b = (hi - s) / d;
			if (a > b) (a, b) = (b, a);
			t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
			return t0 <= t1;
		}
	}

	public static class LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Floor" };
		public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
	}
}
