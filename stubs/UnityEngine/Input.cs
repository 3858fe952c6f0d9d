// Stand-in for the Unity engine's Time, Input, PlayerPrefs and Application. The host sets the input
// and hears what Application asks of it; preferences are kept for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get { return Engine.frame_time * timeScale; } }
	}

	/// <summary>The host sets these values; keys and touches last for one frame.</summary>
	public static class Input
	{
		public static float horizontal;
		public static Vector3 acceleration;
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys_down = new List<KeyCode>();

		public static int touchCount { get { return touches.Count; } }

		public static float GetAxis(string axisName)
		{
			return axisName == "Horizontal" ? horizontal : 0f;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys_down.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public class AsyncOperation
	{
		public float progress;
		public bool allowSceneActivation;
		internal string level;
	}

	public static class Application
	{
		/// <summary>Switches scene at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.level_to_load = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.loading = new AsyncOperation { level = name };
			return Engine.loading;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.tell("the game quits");
		}

		public static void OpenURL(string url)
		{
			Engine.tell("opens " + url);
		}
	}
}
