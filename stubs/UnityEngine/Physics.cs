// Stand-in for the Unity engine (UnityEngine), which is not available here: plain physics.
// Trigger enter/exit from the overlap of collider bounds each frame, CharacterController.Move
// moving the transform up to solid colliders, Raycast against box colliders, Rigidbody.AddForce moving the body.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 min, max;
		public bool Intersects(Bounds o) { return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return Box(transform.position, Vector3.zero); } }
		internal static Bounds Box(Vector3 center, Vector3 half) { return new Bounds { min = center - half, max = center + half }; }
		internal static float MaxScale(Transform t) { Vector3 s = t.lossyScale; return Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public override Bounds bounds { get { float r = radius * MaxScale(transform); return Box(transform.TransformPoint(center), new Vector3(r, r, r)); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get { Vector3 s = transform.lossyScale; return Box(transform.TransformPoint(center), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f); }
		}
	}

	[Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2f;
		public override Bounds bounds
		{
			get { float r = radius * MaxScale(transform); return Box(transform.TransformPoint(center), new Vector3(r, Math.Max(r, height * 0.5f * MaxScale(transform)), r)); }
		}
		/// <summary>Moves by each axis of <paramref name="motion"/> in turn, dropping an axis that would enter a solid (non-trigger) collider, so the controller stops at it and slides along it.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			Collider[] solid = Engine.FindAll<Collider>().Where(c => c.enabled && !c.isTrigger && c.transform.root != transform.root).ToArray();
			CollisionFlags flags = CollisionFlags.None;
			for (int k = 0; k < 3; k++)
			{
				Vector3 step = new Vector3(k == 0 ? motion.x : 0, k == 1 ? motion.y : 0, k == 2 ? motion.z : 0);
				if (step == Vector3.zero) continue;
				Bounds from = bounds;
				transform.position += step;
				Bounds to = bounds;
				if (!solid.Any(c => c.bounds.Intersects(to) && !c.bounds.Intersects(from))) continue;
				transform.position -= step;
				flags |= k != 1 ? CollisionFlags.Sides : step.y < 0 ? CollisionFlags.Below : CollisionFlags.Above;
			}
			return flags;
		}
	}

	public enum ForceMode { Force = 0, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode)
		{
			float dt = Time.deltaTime > 0 ? Time.deltaTime : Engine.FixedStep;
			velocity += mode == ForceMode.VelocityChange ? force : force * dt;
		}
	}

	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { touching = new HashSet<Tuple<Collider, Collider>>(); }

		internal static void Simulate()
		{
			// Bodies here move by velocity alone, with no gravity or collision, unlike Unity,
			// where a Rigidbody falls under gravity by default.
			foreach (Rigidbody r in Engine.FindAll<Rigidbody>()) r.transform.position += r.velocity * Time.deltaTime;
			Collider[] all = Engine.FindAll<Collider>().Where(c => c.enabled).ToArray();
			var now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					// Pairs raise trigger events with no Rigidbody on either side, unlike Unity,
					// which needs one on at least one of the pair.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || a.transform.root == b.transform.root) continue;
					if (a.bounds.Intersects(b.bounds)) now.Add(Tuple.Create(a, b));
				}
			foreach (var p in now.Where(p => !touching.Contains(p)).ToList()) { Send(p.Item1, p.Item2, "OnTriggerEnter"); Send(p.Item2, p.Item1, "OnTriggerEnter"); }
			foreach (var p in touching.Where(p => !now.Contains(p)).ToList())
				if (p.Item1 && p.Item2) { Send(p.Item1, p.Item2, "OnTriggerExit"); Send(p.Item2, p.Item1, "OnTriggerExit"); }
			touching = now;
		}

		static void Send(Collider to, Collider other, string message)
		{
			if (!to || !other) return;
			foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (!b.destroyed && b.enabled) Engine.Invoke(b, message, new object[] { other }, false);
		}

		/// <summary>
		/// Unlike Unity's Raycast, this stub ignores layerMask and tests only enabled, non-trigger
		/// BoxColliders, so sphere and controller colliders are never hit.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			Vector3 d = direction.normalized;
			foreach (BoxCollider box in Engine.FindAll<BoxCollider>())
			{
				if (!box.enabled || box.isTrigger) continue;
				Bounds b = box.bounds;
				float tmin = 0f, tmax = distance;
				bool hit = true;
				for (int k = 0; k < 3 && hit; k++)
				{
					float o = k == 0 ? origin.x : k == 1 ? origin.y : origin.z, v = k == 0 ? d.x : k == 1 ? d.y : d.z;
					float lo = k == 0 ? b.min.x : k == 1 ? b.min.y : b.min.z, hi = k == 0 ? b.max.x : k == 1 ? b.max.y : b.max.z;
					if (Math.Abs(v) < 1e-8f) { if (o < lo || o > hi) hit = false; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
					if (tmin > tmax) hit = false;
				}
				if (hit) return true;
			}
			return false;
		}
	}
}
