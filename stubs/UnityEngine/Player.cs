// Stand-in for the game engine's player loop: runs the world frame by frame on simulated time, driven by
// typed commands (see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(int frame, Action action)> later = new List<(int frame, Action action)>();

		// Runs one frame, then one after each command, until quit or the end of input.
		public static void Run(TextReader input)
		{
			Frame();
			string line;
			while (!Application.isQuitting && (line = input.ReadLine()) != null) Command(line);
			Application.Quit();
		}

		// Empties the world for a new start.
		public static void Reset()
		{
			foreach (GameObject go in GameObject.roots.ToList()) Object.Destroy(go);
			routines.Clear();
			later.Clear();
			Time.frameCount = 0;
			Application.isQuitting = false;
		}

		// One typed command, then one frame. False once the game has quit.
		public static bool Command(string line)
		{
			string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if (w.Length == 0) { }
				else if (w[0] == "quit") Application.Quit();
				else if (w[0] == "show") Show();
				else if (w[0] == "wait" && w.Length == 2)
					for (float end = Time.now + float.Parse(w[1], CultureInfo.InvariantCulture); Time.now < end - 0.001f && !Application.isQuitting; ) Frame();
				else if (w[0] == "key" && w.Length == 2)
				{
					Input.held = Enum.Parse<KeyCode>(w[1]);
					Frame();
					Input.held = null;
				}
				else if (w.Length == 1) Console.WriteLine($"Unknown command: {line}");
				else if (Find(w[0]) is GameObject go) go.SendMessage(w[1], w.Length > 2 ? w[2] : null);
				else Console.WriteLine($"No active object named {w[0]}");
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException)
			{
				Console.WriteLine(e.Message);
			}
			if (!Application.isQuitting) Frame();
			return !Application.isQuitting;
		}

		// The newest active object of that name.
		public static GameObject Find(string name) => GameObject.World(true).Where(g => g.name == name && !g.hidden).OrderBy(g => g.id).LastOrDefault();

		internal static List<MonoBehaviour> Behaviours() => GameObject.World(true).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// A service's answer: on the frame after next, so that a typed show still sees it pending.
		internal static void Later(Action action) => later.Add((Time.frameCount + 2, action));

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Step(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner, bool invokes = false)
		{
			foreach (Coroutine c in routines.Where(c => c.owner == owner && c.invoke == invokes)) c.stopped = true;
		}

		static void Step(Coroutine c)
		{
			c.frame = Time.frameCount;
			try
			{
				if (!c.routine.MoveNext()) c.stopped = true;
				else c.wakeAt = c.routine.Current is WaitForSeconds w ? Time.now + w.seconds : Time.now;
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				c.stopped = true;
			}
		}

		static void Frame()
		{
			Time.frameCount++;
			List<(int frame, Action action)> due = later.Where(l => l.frame <= Time.frameCount).ToList();
			later.RemoveAll(l => l.frame <= Time.frameCount);
			foreach ((int frame, Action action) l in due) l.action();
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all)
				if (b != null && !b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in all)
				if (b != null && b.started && b.gameObject.activeInHierarchy) b.Call("Update");
			foreach (Coroutine c in routines.ToList())
				if (!c.stopped && c.owner != null && c.frame < Time.frameCount && Time.now >= c.wakeAt - 0.001f) Step(c);
			routines.RemoveAll(c => c.stopped || c.owner == null);
		}

		// The screen: active objects as an indented tree, with each size and what each component shows.
		static void Show()
		{
			foreach (GameObject go in GameObject.roots.ToList()) Show(go, "");
		}

		static void Show(GameObject go, string indent)
		{
			if (!go.activeSelf || go.hidden) return;
			Vector2 size = ((RectTransform)go.transform).sizeDelta;
			Console.WriteLine(indent + go.name + (size.x != 0 || size.y != 0 ? $" size={size}" : ""));
			foreach (string d in go.components.Select(c => c.Describe()).Where(d => d != null))
				Console.WriteLine(indent + "  - " + d);
			foreach (Transform child in go.transform.children.ToList()) Show(child.gameObject, indent + "  ");
		}
	}
}
