using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh through the host, as the README's start command does.</summary>
public abstract class GameTest
{
	protected GameTest() => Host.Start();

	protected static void Run(params string[] commands)
	{
		foreach (string c in commands) Assert.True(Host.Run(c), c);
	}

	protected static void Repeat(string command, int times)
	{
		for (int i = 0; i < times; i++) Run(command);
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	protected static bool Active(string name) => Engine.Objects.First(g => g.name == name).activeSelf;
	protected static bool Exists(string name) => GameObject.Find(name) != null;
	protected static string Pref(string key) => PlayerPrefs.GetString(key);
	protected static int Int(string key) => PlayerPrefs.GetInt(key);
	protected static string Text(string name) => Get<Text>(name).text;
	protected static string Sprite(string name) => Get<Image>(name).sprite.name;

	protected static void Garage() => Run("start_gui.play", "wait 1.6");
	protected static void Tracks()
	{
		Garage();
		Run("doors_controller.garage_next", "wait 1.6");
	}
	protected static void City()
	{
		Tracks();
		Run("doors_controller.choose_next", "wait 2");
	}
}
