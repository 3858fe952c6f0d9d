// Stand-in for the Unity engine's physics: box colliders as world-axis boxes (scale ignored),
// collisions and raycasts against them, and a Rigidbody that records its forces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// These bounds ignore the object's rotation and scale, whereas Unity's BoxCollider is
		/// sized and turned by both.
		/// </summary>
		internal Vector3 min { get { return transform.position + center - size / 2f; } }
		internal Vector3 max { get { return transform.position + center + size / 2f; } }

		internal bool overlaps(BoxCollider other)
		{
			return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
				&& min.z < other.max.z && other.min.z < max.z;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Rigidbody : Component
	{
		public List<Vector3> forces = new List<Vector3>();

		public void AddForce(Vector3 force)
		{
			forces.Add(force);
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active non-trigger box the ray enters; a box holding the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (BoxCollider box in Engine.live<BoxCollider>())
			{
				// Triggers are never hit here, while Unity's raycasts hit triggers by default.
				if (box.isTrigger)
					continue;
				float near = 0f, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
				float[] lo = { box.min.x, box.min.y, box.min.z }, hi = { box.max.x, box.max.y, box.max.z };
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					inside &= o[i] > lo[i] && o[i] < hi[i];
					if (dir[i] == 0f)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							near = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far && far > 0f && near < hitInfo.distance)
					hitInfo = new RaycastHit { transform = box.transform, distance = near };
			}
			return hitInfo.transform != null;
		}
	}
}
