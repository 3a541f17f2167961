// Stand-in for the game engine (UnityEngine): simulated time, log, random, the phone as platform, input and values.
using System;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal const float step = 0.02f;
		internal static int frameCount;
		internal static float now => frameCount * step;
		/// <summary>
		/// A fixed 0.02 s per frame, where the engine measures the real frame time.
		/// </summary>
		public static float deltaTime => step;
		public static float timeSinceLevelLoad => now;
		/// <summary>
		/// This is simulated time, not wall-clock time, so it only advances with frames.
		/// </summary>
		public static float realtimeSinceStartup => now;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static int Range(int min, int max) => rng.Next(min, max);
	}

	public enum RuntimePlatform { Android }

	public enum SystemLanguage { English, Korean, Unknown }

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static KeyCode? held;
		public static bool GetKey(KeyCode key) => held == key;
	}

	public static class Application
	{
		internal static bool isQuitting;
		public static event Action quitting;
		/// <summary>
		/// The platform is always Android, whatever machine runs the host.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		/// <summary>
		/// Read from the entry assembly, where the engine uses the version set in the player
		/// settings.
		/// </summary>
		public static string version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
		public static string persistentDataPath { get; set; } =
			System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Assembly.GetEntryAssembly()?.GetName().Name ?? "Game");

		// The language of the current UI culture, Unknown when the engine has no such language.
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo c = CultureInfo.CurrentUICulture;
				string language = (c.IsNeutralCulture ? c : c.Parent).EnglishName;
				return Enum.TryParse(language, out SystemLanguage l) ? l : SystemLanguage.Unknown;
			}
		}

		// Every behaviour gets OnApplicationQuit, then the run ends.
		public static void Quit()
		{
			if (isQuitting) return;
			isQuitting = true;
			foreach (MonoBehaviour b in Player.Behaviours()) b.Call("OnApplicationQuit");
			quitting?.Invoke();
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public override string ToString() => FormattableString.Invariant($"{x},{y}");
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public override string ToString() => FormattableString.Invariant($"{r},{g},{b},{a}");
	}
}
