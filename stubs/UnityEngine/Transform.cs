// Stand-in for the Unity engine's Transform: a world position is the parent's world position plus
// the local one; the parent's rotation and scale are ignored. Angles are kept within 0..360.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parent_transform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		Vector3 local_euler;

		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				if (parent_transform != null)
					parent_transform.children.Remove(this);
				parent_transform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 localEulerAngles
		{
			get { return local_euler; }
			set { local_euler = new Vector3(wrap(value.x), wrap(value.y), wrap(value.z)); }
		}

		public Vector3 eulerAngles
		{
			get { return localEulerAngles; }
			set { localEulerAngles = value; }
		}

		static float wrap(float angle)
		{
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}

		/// <summary>A direct child by name, active or not.</summary>
		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		/// <summary>Moves along the object's own rotation.</summary>
		public void Translate(float x, float y, float z)
		{
			position += Quaternion.Euler(eulerAngles) * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z)
		{
			localEulerAngles += new Vector3(x, y, z);
		}
	}
}
