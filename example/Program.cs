/*
 * Drives the game from text. The constructor resets the engine, registers both scene builders and
 * loads the menu. Main then passes each console line to run until a script sets Engine.quit, input
 * ends or the line is quit. Commands either set the shared Input state, which later frames read,
 * or call Engine.step to advance frames; show and prefs only print.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: registers the two scenes, loads "menu" and runs the typed commands, one a line.
/// </summary>
public class host
{
	TextWriter output;

	public host(TextWriter output)
	{
		this.output = output;
		// Set first so anything the engine or scripts tell during the first load and step reaches
		// this writer.
		Engine.tell = output.WriteLine;
		// Restores statics to their launch values before any scene is built; the saved fields are
		// those of the assembly holding global_haldler.
		Engine.fresh_run(typeof(global_haldler).Assembly);
		Engine.register("menu", menu_scene.build);
		Engine.register("play_mode", play_mode_scene.build);
		// load runs the menu builder at once; the step after it gives every new behaviour its
		// Awake and Start before the first command.
		Engine.load("menu");
		Engine.step();
	}

	static void Main()
	{
		host game = new host(Console.Out);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			game.run(line);
	}

	/// <summary>Runs one command; blank lines and # lines are skipped.</summary>
	public void run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		float number;
		// TryParse leaves number at 0 when the argument is missing or not a number, so a bare
		// steer or tilt centres the input and a bare wait runs no frame.
		float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		switch (words[0])
		{
			case "":
				break;
			case "click":
				click(argument);
				break;
			case "key":
				// Only escape is known; any other key falls through to the unknown-command
				// message.
				if (argument != "escape")
					goto default;
				Input.keys_down.Add(KeyCode.Escape);
				Engine.step();
				break;
			case "steer":
				Input.horizontal = number;
				break;
			case "tilt":
				Input.acceleration = new Vector3(number, 0f, 0f);
				break;
			case "drag":
				// A touch lasts one frame because step clears Input.touches at its end, so each
				// drag is one moved touch with that x delta.
				Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(number, 0f) });
				Engine.step();
				break;
			case "wait":
				wait(number);
				break;
			case "show":
				if (argument == "")
					show_screen();
				else
					show_object(argument);
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values)
					output.WriteLine(pref.Key + " = " + pref.Value);
				break;
			default:
				if (!words[0].StartsWith("#"))
					output.WriteLine("unknown command: " + line.Trim());
				break;
		}
	}

	public void wait(float seconds)
	{
		// Seconds become whole frames of 1/30 s: 1 gives 30 frames, 0.5 gives 15, and 0.01 rounds
		// to 0, so nothing runs.
		for (int frames = (int)Math.Round(seconds / Engine.frame_time); frames > 0 && !Engine.quit; frames--)
			Engine.step();
	}

	/// <summary>A tapped button: the public method on the first behaviour, on an active object, that has it.</summary>
	void click(string method)
	{
		// Objects are searched in creation order and only active ones count; the method must be
		// public, an instance method and take no arguments.
		foreach (GameObject obj in Engine.all().Where(o => o.activeInHierarchy))
			foreach (MonoBehaviour behaviour in obj.GetComponents<MonoBehaviour>())
				if (behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) != null)
				{
					Engine.call(behaviour, method);
					return;
				}
		output.WriteLine("no button calls " + method);
	}

	void show_screen()
	{
		output.WriteLine("scene: " + Engine.scene);
		foreach (GameObject obj in Engine.all().Where(o => o.activeInHierarchy))
		{
			if (obj.GetComponent<Text>() != null)
				output.WriteLine("text " + obj.name + ": " + obj.GetComponent<Text>().text);
			if (obj.GetComponent<Image>() != null)
				output.WriteLine("image " + obj.name + ": " + value(obj.GetComponent<Image>().fillAmount));
			if (obj.GetComponent<EffectManager>() != null)
				output.WriteLine("effect " + obj.name + ": " + obj.GetComponent<EffectManager>().Text);
		}
		AdsManager ads = AdsManager.SharedObject();
		output.WriteLine("ads:" + (ads.banner ? " banner" : "") + (ads.admob_interstitial ? " admob" : "")
			+ (ads.heyzap_interstitial ? " heyzap" : "") + (ads.unity_ads ? " unity_video" : ""));
	}

	void show_object(string name)
	{
		GameObject obj = Engine.find(name);
		if (obj == null)
		{
			output.WriteLine("no object named " + name);
			return;
		}
		output.WriteLine(obj.name + ": " + (obj.activeInHierarchy ? "active" : "inactive") + ", position "
			+ obj.transform.position + ", rotation " + obj.transform.eulerAngles);
		// Transform is skipped because position and rotation are already printed.
		foreach (Component component in obj.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			Type type = component.GetType();
			// Fields include inherited public ones, but properties are limited to those the
			// component's own type declares, without index parameters.
			var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + value(f.GetValue(component)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + value(p.GetValue(component))));
			output.WriteLine("  " + type.Name + ": " + string.Join(", ", values));
		}
	}

	static string value(object v)
	{
		if (v == null)
			return "null";
		// Floats show up to three decimals with a dot: 0.5 prints 0.5, 1 prints 1 and 0.33333
		// prints 0.333.
		if (v is float)
			return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
		// Strings are excluded because they are enumerable; other collections format each element
		// through value, so a float array prints as [0.5, 1].
		if (v is IEnumerable && !(v is string))
			return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(value)) + "]";
		return v.ToString();
	}
}
