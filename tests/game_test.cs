using System.IO;
using UnityEngine;

/// <summary>
/// Each test starts a fresh run of the example, on the menu, and acts through its commands.
/// </summary>
public class game_test
{
	protected StringWriter output = new StringWriter();
	protected host game;

	public game_test()
	{
		game = new host(output);
	}

	protected void run(string commands)
	{
		foreach (string line in commands.Split('\n'))
			game.run(line);
	}

	/// <summary>From the start panel through the selection to the chosen bike's accessories.</summary>
	protected void open_accessories(string bike)
	{
		run("wait 1\nclick on_play_click\nwait 2.5\nclick " + bike + "\nwait 0.2");
	}

	protected static GameObject obj(string name)
	{
		return Engine.find(name);
	}

	protected static bool shown(string name)
	{
		return Engine.find(name).activeInHierarchy;
	}

	/// <summary>Starts the scene again with what is saved, as a later launch of the game would.</summary>
	protected void relaunch(string scene)
	{
		Engine.load(scene);
		Engine.step();
	}
}
