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
