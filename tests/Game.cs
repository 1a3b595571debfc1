using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Drives the player as a user does: a scene, then typed commands.</summary>
static class Game
{
	static bool registered;

	/// <summary>
	/// Loads a scene as a new launch does: with an empty store of saved data, or reading the file of
	/// an earlier one. Returns the store's file.
	/// </summary>
	public static string Load(string scene, string prefs = null)
	{
		string file = Path.GetTempFileName();
		if (prefs != null) File.Copy(prefs, file, true);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		foreach (KeyCode key in Enum.GetValues(typeof(KeyCode))) Input.SetKey(key, false);
		Engine.quit = false;
		Engine.exceptions = 0;
		if (!registered) Scenes.Register();
		registered = true;
		Program.Run("load " + scene);
		return file;
	}

	public static string Do(params string[] commands)
	{
		string output = string.Concat(commands.Select(Program.Run));
		Assert.Equal(0, Engine.exceptions);
		return output;
	}

	public static T Get<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }
}
