// Stand-in for UnityEngine physics: colliders as axis-aligned boxes around their positions, trigger messages
// (OnTriggerEnter/Stay/Exit) between overlapping colliders when one is a trigger, Physics.BoxCastAll
// as box sweeps. Rigidbody is plain. No forces, no collisions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		internal bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

		public bool isTrigger { get; set; }

		/// <summary>Local box (center, size) before the transform's scale.</summary>
		internal virtual void LocalBox(out Vector3 center, out Vector3 size)
		{
			center = Vector3.zero;
			size = Vector3.one;
		}

		public Bounds bounds
		{
			get
			{
				Vector3 c, s;
				LocalBox(out c, out s);
				Vector3 scale = transform.lossyScale;
				Vector3 ws = Vector3.Scale(s, scale);
				// The world box keeps the scaled local size even when the transform is rotated, so
				// a rotated collider's bounds here are not widened. Unity's Collider.bounds is the
				// world axis-aligned box that encloses the rotated collider.
				return new Bounds(transform.position + transform.rotation * Vector3.Scale(c, scale),
					new Vector3(Math.Abs(ws.x), Math.Abs(ws.y), Math.Abs(ws.z)));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;

		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			s = size;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;

		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = Vector3.zero;
			s = Vector3.one * (radius * 2f);
		}
	}

	/// <summary>
	/// A MeshCollider here is the base unit box scaled by the transform, whatever mesh it would
	/// use. Unity fits it to the mesh.
	/// </summary>
	public class MeshCollider : Collider { }

	public class Rigidbody : Component
	{
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;

		public Transform transform { get { return m_Collider == null ? null : m_Collider.transform; } }
	}

	public static class Physics
	{
		public const int AllLayers = -1;

		static HashSet<(Collider, Collider)> s_Touching = new HashSet<(Collider, Collider)>();

		internal static void Reset() { s_Touching.Clear(); }

		static List<Collider> Active()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.s_Objects)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_Components)
					if (c is Collider col && col.m_Enabled && !col.m_Destroyed)
						list.Add(col);
			}
			return list;
		}

		static bool Overlap(Bounds a, Bounds b)
		{
			Vector3 amin = a.center - a.extents, amax = a.center + a.extents, bmin = b.center - b.extents, bmax = b.center + b.extents;
			return amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;
		}

		/// <summary>One physics step: trigger messages for pairs that start, keep or stop overlapping.</summary>
		internal static void Step()
		{
			List<Collider> cols = Active();
			Bounds[] boxes = new Bounds[cols.Count];
			for (int i = 0; i < cols.Count; i++)
				boxes[i] = cols[i].bounds;
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider a = cols[i], b = cols[j];
					// Only the two colliders' boxes are compared. No Rigidbody is required here,
					// whereas Unity sends trigger messages only when one of the pair has a
					// Rigidbody. A sphere is tested as its enclosing cube, which can report
					// trigger contacts that Unity would not.
					if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !Overlap(boxes[i], boxes[j]))
						continue;
					now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
				}
			HashSet<(Collider, Collider)> before = s_Touching;
			s_Touching = now;
			foreach ((Collider, Collider) p in now)
				Send(p, before.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach ((Collider, Collider) p in before)
				if (!now.Contains(p) && p.Item1 && p.Item2 && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy)
					Send(p, "OnTriggerExit");
		}

		static void Send((Collider, Collider) p, string message)
		{
			Deliver(p.Item1, p.Item2, message);
			Deliver(p.Item2, p.Item1, message);
		}

		static void Deliver(Collider to, Collider other, string message)
		{
			if (!to || !other || !to.gameObject.activeInHierarchy)
				return;
			foreach (Component c in to.gameObject.m_Components.ToArray())
				if (c is MonoBehaviour mb && !mb.m_Destroyed && mb.m_Enabled)
					Messages.Send(mb, message, other);
		}

		/// <summary>The colliders that the box meets along its way (sampled sweep of an axis-aligned box).</summary>
		public static RaycastHit[] BoxCastAll(Vector3 center, Vector3 halfExtents, Vector3 direction, Quaternion orientation, float maxDistance, int layerMask = AllLayers)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			// An infinite or longer cast is cut to 1000 units. Unity sweeps the full distance. The
			// hits here carry only the collider, with no point, normal or distance.
			if (float.IsInfinity(maxDistance) || maxDistance > 1000f)
				maxDistance = 1000f;
			Vector3 dir = direction.normalized;
			Vector3 ext = orientation * halfExtents;
			Vector3 size = new Vector3(Math.Abs(ext.x), Math.Abs(ext.y), Math.Abs(ext.z)) * 2f;
			float step = Math.Max(0.05f, Math.Min(size.x, Math.Min(size.y, size.z)) * 0.5f);
			foreach (Collider c in Active())
			{
				if (layerMask != AllLayers && (layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				Bounds b = c.bounds;
				for (float d = 0f; ; d += step)
				{
					if (Overlap(new Bounds(center + dir * Math.Min(d, maxDistance), size), b))
					{
						hits.Add(new RaycastHit { m_Collider = c });
						break;
					}
					if (d >= maxDistance)
						break;
				}
			}
			return hits.ToArray();
		}
	}
}
