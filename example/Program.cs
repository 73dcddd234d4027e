// The example host: does Unity's part for the game's scripts on the stand-ins of stubs/ and no more. It builds
// the scenes (Scenes.cs), runs the player loop at a fixed 0.02 s frame and turns typed commands, a line each,
// into clicks, keys, time and contacts.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 0.02f;

	/// <summary>Starts the game afresh: StartScene and its first frame.</summary>
	public static void Start()
	{
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load("StartScene");
		Engine.Frame(FrameTime);
	}

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
			if (!Run(line)) Console.WriteLine("Can't: " + line);
		if (Engine.Quit) Console.WriteLine("Application quit");
	}

	/// <summary>Carries out one command; false when it can't.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = w.Length > 1 ? line.Trim().Substring(w[0].Length).Trim() : "";
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0]) {
		case "key" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
			Engine.Press(key);
			Engine.Frame(FrameTime);
			return true;
		case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
			for (float t = FrameTime / 2; t < seconds && !Engine.Quit; t += FrameTime) Engine.Frame(FrameTime);
			return true;
		case "touch" or "untouch" when w.Length == 3 && Find(w[1]) is GameObject self && Find(w[2]) is GameObject other:
			if (w[0] == "touch") Engine.Touch(self, other);
			else Engine.Untouch(self, other);
			return true;
		case "show" when Find(rest) is GameObject g:
			Show(g);
			return true;
		case "prefs" when w.Length == 1:
			foreach (var p in Engine.Prefs) Console.WriteLine($"  {p.Key} = {p.Value}");
			return true;
		}
		return w.Length == 1 && Click(w[0]);
	}

	/// <summary>A UI click: calls the public method on the live component of that type, then runs a frame.</summary>
	static bool Click(string command)
	{
		int dot = command.LastIndexOf('.');
		if (dot < 0) return false;
		string type = command.Substring(0, dot);
		MonoBehaviour target = Engine.Behaviours().FirstOrDefault(b => b.GetType().Name == type);
		MethodInfo method = target?.GetType().GetMethod(command.Substring(dot + 1), Type.EmptyTypes);
		if (method == null) return false;
		try {
			method.Invoke(target, null);
		} catch (TargetInvocationException e) {
			Engine.Report(e.InnerException);
		}
		Engine.Frame(FrameTime);
		return true;
	}

	static GameObject Find(string name) => Engine.Objects.Where(g => g.name == name).OrderBy(g => !g.activeSelf).FirstOrDefault();

	static void Show(GameObject g)
	{
		Console.WriteLine($"{g.name}: {(g.activeSelf ? "active" : "inactive")}, position {g.transform.position}, rotation {g.transform.rotation}");
		foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform))) {
			var values = c.GetType().GetFields().Where(f => f.DeclaringType != typeof(Component)).Select(f => f.Name + "=" + Text(f.GetValue(c)))
				.Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(p => p.Name + "=" + Text(p.GetValue(c))));
			if (c is Behaviour b) values = values.Prepend("enabled=" + b.enabled);
			Console.WriteLine($"  {c.GetType().Name}: {string.Join(", ", values)}");
			if (c is MonoBehaviour m && Engine.Drawn(m).Count > 0) Console.WriteLine("    drew: " + string.Join(" | ", Engine.Drawn(m)));
		}
	}

	static string Text(object value) => value switch {
		null => "null",
		UnityEngine.Object o => o ? o.name : "null",
		IDictionary d => "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => k + "=" + d[k])) + "}",
		Array a => "[" + string.Join(", ", a.Cast<object>().Select(Text)) + "]",
		_ => value.ToString()
	};
}
