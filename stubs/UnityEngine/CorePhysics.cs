// Stand-in for the game engine (UnityEngine): colliders as axis-aligned boxes, raycasts and trigger messages. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// An axis-aligned box of the given size centred on its transform's position.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		// Enabled, on an active object, not destroyed.
		internal bool live
		{
			get { return enabled && !destroyed && gameObject.activeInHierarchy; }
		}

		internal Vector3 min { get { return transform.position - size * 0.5f; } }
		internal Vector3 max { get { return transform.position + size * 0.5f; } }

		internal bool Overlaps(Collider other)
		{
			Vector3 a0 = min, a1 = max, b0 = other.min, b1 = other.max;
			return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
		}

		internal bool Contains(Vector3 p)
		{
			Vector3 a0 = min, a1 = max;
			return p.x > a0.x && p.x < a1.x && p.y > a0.y && p.y < a1.y && p.z > a0.z && p.z < a1.z;
		}
	}

	public class CharacterController : Collider
	{
		public bool isGrounded { get { return true; } }

		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public static class Physics
	{
		// The nearest live collider that the ray enters within distance; a box holding the origin is not hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Engine.LiveColliders())
			{
				if (c.Contains(ray.origin))
					continue;
				float t;
				if (Enters(ray, c.min, c.max, out t) && t <= distance && t < best)
				{
					best = t;
					hitInfo = new RaycastHit(c, ray.origin + ray.direction * t, t);
				}
			}
			return best != float.MaxValue;
		}

		// Slab test: the distance along the ray where it enters the box.
		static bool Enters(Ray ray, Vector3 min, Vector3 max, out float enter)
		{
			float near = 0f, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z };
			float[] hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0f)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
					{
						enter = 0f;
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			enter = near;
			return near <= far;
		}

		// Pairs of live colliders (at least one a trigger) that overlapped at the last check.
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		// Enter when a pair starts to overlap, Stay while it does, Exit when it stops; both sides hear it.
		// A pair that ends because a collider is disabled, deactivated or destroyed ends without a message.
		internal static void CheckTriggers()
		{
			List<Collider> live = Engine.LiveColliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			List<Tuple<Collider, Collider, string>> messages = new List<Tuple<Collider, Collider, string>>();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (!a.isTrigger && !b.isTrigger)
						continue;
					if (a.gameObject == b.gameObject)
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					if (a.Overlaps(b))
					{
						now.Add(pair);
						messages.Add(Tuple.Create(a, b, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter"));
					}
					else if (touching.Contains(pair))
						messages.Add(Tuple.Create(a, b, "OnTriggerExit"));
				}
			}
			touching = now;
			foreach (Tuple<Collider, Collider, string> m in messages)
			{
				Engine.SendToObject(m.Item1.gameObject, m.Item3, m.Item2);
				Engine.SendToObject(m.Item2.gameObject, m.Item3, m.Item1);
			}
		}

		internal static void Clear()
		{
			touching.Clear();
		}
	}
}
