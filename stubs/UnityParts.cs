// Stand-in for Unity's assets, built-in components, immediate-mode GUI and UI (UnityEngine, UnityEngine.UI):
// plain holders of the fields the game's scripts touch. Nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class GUISkin : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool freezeRotation;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Pause, whereas in Unity it turns false when a clip that does
		/// not loop ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Pause() => isPlaying = false;
	}

	public class Animator : Component
	{
		public readonly SortedDictionary<string, bool> parameters = new SortedDictionary<string, bool>();
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out bool v) && v;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1920 by 1080, unlike Unity, which gives the real screen.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class GUI
	{
		public static GUISkin skin;
	}

	public class GUILayoutOption { }

	/// <summary>Lays nothing out; Box and Label keep their texts for the host.</summary>
	public static class GUILayout
	{
		internal static List<string> drawn = new List<string>();

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void BeginArea(Rect area) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 position, bool horizontal, bool vertical, params GUILayoutOption[] options) => position;
		public static void EndScrollView() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void Space(float pixels) { }
		public static void Box(string text, params GUILayoutOption[] options) => drawn.Add(text);
		public static void Label(string text, params GUILayoutOption[] options) => drawn.Add(text);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public Image image => GetComponent<Image>();
	}
}
