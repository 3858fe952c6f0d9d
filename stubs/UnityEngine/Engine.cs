// The stand-in engine's runtime, for the host only (Unity itself is not rebuilt): scenes built by
// registered builders, a frame loop of a fixed 1/30 s sending Unity's messages, Invoke on scaled
// time, trigger and collision messages between box colliders, scene loads, and fresh runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frame_time = 1f / 30f;
		/// <summary>Where the engine tells the host what the game quits, opens or shares.</summary>
		public static Action<string> tell = Console.WriteLine;
		public static string scene;
		public static bool quit;
		internal static float time;
		internal static string level_to_load;
		internal static AsyncOperation loading;
		internal static List<GameObject> objects = new List<GameObject>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static List<Tuple<MonoBehaviour, string, float>> calls = new List<Tuple<MonoBehaviour, string, float>>();
		static List<Tuple<GameObject, float>> doomed = new List<Tuple<GameObject, float>>();
		static HashSet<long> touching = new HashSet<long>();
		static Dictionary<FieldInfo, object> launch_values;
		static Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		const BindingFlags any_instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void register(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>An object of the scene by name or path, active or not.</summary>
		public static GameObject find(string name)
		{
			return GameObject.find(name, true);
		}

		/// <summary>The scene's objects, in the order they were made.</summary>
		public static List<GameObject> all()
		{
			return objects.ToList();
		}

		/// <summary>Takes an object and its children out of the scene, to be kept as a prefab.</summary>
		public static GameObject prefab(GameObject obj)
		{
			objects.Remove(obj);
			foreach (Transform child in obj.transform.children)
				prefab(child.gameObject);
			return obj;
		}

		/// <summary>Every old object goes and the registered builder makes the new scene.</summary>
		public static void load(string name)
		{
			foreach (GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			calls.Clear();
			doomed.Clear();
			touching.Clear();
			loading = null;
			level_to_load = null;
			scene = name;
			builders[name]();
		}

		/// <summary>PlayerPrefs cleared, the input and time reset and the scripts' static values as at launch.</summary>
		public static void fresh_run(Assembly scripts)
		{
			if (launch_values == null)
			{
				launch_values = new Dictionary<FieldInfo, object>();
				foreach (Type type in scripts.GetTypes())
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!field.IsLiteral && !field.IsInitOnly && !type.ContainsGenericParameters)
							launch_values[field] = field.GetValue(null);
			}
			foreach (KeyValuePair<FieldInfo, object> launch in launch_values)
				launch.Key.SetValue(null, launch.Value);
			PlayerPrefs.values.Clear();
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			Input.horizontal = 0f;
			Input.acceleration = Vector3.zero;
			Input.touches.Clear();
			Input.keys_down.Clear();
			Random.seed = 0;
			AdsManager.shared = null;
			quit = false;
			time = 0f;
		}

		/// <summary>One frame: Awake and Start, physics messages, Update, Invokes, LateUpdate, OnGUI, then destroys and scene loads.</summary>
		public static void step()
		{
			bool again = true;
			while (again)
			{
				again = false;
				foreach (MonoBehaviour behaviour in live<MonoBehaviour>().Where(b => !b.awoken))
				{
					behaviour.awoken = again = true;
					call(behaviour, "Awake");
				}
				foreach (MonoBehaviour behaviour in live<MonoBehaviour>().Where(b => b.enabled && !b.started))
				{
					behaviour.started = again = true;
					call(behaviour, "Start");
				}
			}
			physics();
			send_all("Update");
			time += Time.deltaTime;
			foreach (Tuple<MonoBehaviour, string, float> due in calls.Where(c => c.Item3 <= time + 0.0001f).OrderBy(c => c.Item3).ToList())
			{
				if (calls.Remove(due) && !due.Item1.gameObject.destroyed)
					call(due.Item1, due.Item2);
			}
			send_all("LateUpdate");
			send_all("OnGUI");
			Input.keys_down.Clear();
			Input.touches.Clear();
			foreach (Tuple<GameObject, float> due in doomed.Where(d => d.Item2 <= time + 0.0001f).ToList())
			{
				doomed.Remove(due);
				remove(due.Item1);
			}
			if (loading != null && loading.progress < 0.9f)
				loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
			else if (loading != null && loading.allowSceneActivation)
			{
				loading.progress = 1f;
				level_to_load = loading.level;
			}
			if (level_to_load != null)
				load(level_to_load);
		}

		internal static void invoke(MonoBehaviour target, string method, float delay)
		{
			calls.Add(Tuple.Create(target, method, time + delay));
		}

		internal static void cancel_invokes(MonoBehaviour target)
		{
			calls.RemoveAll(c => c.Item1 == target);
		}

		internal static void destroy(GameObject obj, float delay)
		{
			doomed.Add(Tuple.Create(obj, time + delay));
		}

		static void remove(GameObject obj)
		{
			obj.destroyed = true;
			objects.Remove(obj);
			foreach (Transform child in obj.transform.children.ToArray())
				remove(child.gameObject);
			obj.transform.parent = null;
		}

		internal static GameObject copy(GameObject original, Transform parent)
		{
			GameObject clone = new GameObject(original.name);
			clone.tag = original.tag;
			clone.active = original.active;
			clone.transform.parent = parent;
			clone.transform.localPosition = original.transform.localPosition;
			clone.transform.localEulerAngles = original.transform.localEulerAngles;
			clone.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				Component copied = (Component)typeof(object).GetMethod("MemberwiseClone", any_instance).Invoke(component, null);
				copied.id = ++Object.last_id;
				copied.gameObject = clone;
				if (copied is MonoBehaviour)
					((MonoBehaviour)copied).awoken = ((MonoBehaviour)copied).started = false;
				clone.components.Add(copied);
			}
			foreach (Transform child in original.transform.children)
				copy(child.gameObject, clone.transform);
			return clone;
		}

		/// <summary>The components of that type on the scene's active objects.</summary>
		internal static List<T> live<T>() where T : Component
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		static void send_all(string message)
		{
			foreach (MonoBehaviour behaviour in live<MonoBehaviour>())
				if (behaviour.enabled && behaviour.started && behaviour.gameObject.activeInHierarchy && !behaviour.gameObject.destroyed)
					call(behaviour, message);
		}

		/// <summary>Trigger messages when either box is a trigger, else the collision message, to both objects.</summary>
		static void physics()
		{
			List<BoxCollider> boxes = live<BoxCollider>();
			HashSet<long> overlapping = new HashSet<long>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					long pair = ((long)Math.Min(a.id, b.id) << 32) | (long)Math.Max(a.id, b.id);
					if (!a.overlaps(b))
						continue;
					bool first = !touching.Contains(pair);
					overlapping.Add(pair);
					if (a.isTrigger || b.isTrigger)
					{
						if (first)
						{
							send(a.gameObject, "OnTriggerEnter", b);
							send(b.gameObject, "OnTriggerEnter", a);
						}
						send(a.gameObject, "OnTriggerStay", b);
						send(b.gameObject, "OnTriggerStay", a);
					}
					else if (first)
					{
						send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = overlapping;
		}

		static void send(GameObject obj, string message, object argument)
		{
			foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToList())
				call(behaviour, message, argument);
		}

		/// <summary>Calls a method of any access by name; what it throws is printed, as Unity logs it.</summary>
		public static void call(MonoBehaviour target, string method, params object[] arguments)
		{
			Tuple<Type, string> key = Tuple.Create(target.GetType(), method);
			MethodInfo found;
			if (!methods.TryGetValue(key, out found))
			{
				for (Type type = target.GetType(); type != null && found == null; type = type.BaseType)
					found = type.GetMethods(any_instance | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == method);
				methods[key] = found;
			}
			if (found == null || found.GetParameters().Length != arguments.Length)
				return;
			try
			{
				found.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				tell(e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}
