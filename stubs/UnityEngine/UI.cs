// Stand-in for the Unity engine's UI: RectTransform, and UnityEngine.UI's Text and Image. Nothing is
// drawn; they keep their size, text, fill and colour.
using System;

namespace UnityEngine
{
	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
		public Rect rect { get { return new Rect(0f, 0f, sizeDelta.x, sizeDelta.y); } }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1f;
		public Color color = Color.white;

		public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
	}
}
