/*
 * Gives every test a new temporary save folder and clears Engine.quit. It also sends Console
 * output to a StringWriter and registers the levels. The helpers load a level and step once,
 * replay Host commands, find objects or components by name, and read the save file back as
 * player_scores. Tests run one at a time because Engine, Application and Console are shared static
 * state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test has a new save folder and drives the levels that example/ builds as the start program does.</summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Engine.quit = false;
		Console.SetOut(output);
		Host.Register();
	}

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		Engine.Step();
	}

	protected static void Play(params string[] commands)
	{
		foreach (string command in commands) Host.Command(command);
	}

	protected static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string SavePath { get { return Path.Combine(Application.persistentDataPath, "savedGame4.gd"); } }

	protected static player_scores Saved()
	{
		return JsonUtility.FromJson<player_scores>(File.ReadAllText(SavePath));
	}
}
