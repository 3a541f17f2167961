// Stand-in for the game engine (UnityEngine): objects, components, behaviours and their lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		static bool Alive(Object o) => o is not null && !o.destroyed;
		// A destroyed object equals null, as in the engine.
		public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object o)
		{
			if (!Alive(o)) return;
			if (o is GameObject go) go.DestroyNow();
			else o.destroyed = true;
		}

		// Only prefabs from Resources.Load are instantiated: a fresh copy built from the prefab file.
		public static Object Instantiate(Object original) => Prefab.Build(((GameObject)original).prefab);
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static long count;
		internal readonly long id = ++count;
		internal readonly List<Component> components = new List<Component>();
		internal XElement prefab;
		internal bool hidden;
		/// <summary>
		/// Any string is accepted as a tag, while the engine throws when an undefined tag is
		/// assigned.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		/// <summary>
		/// Every object gets a RectTransform here, where the engine gives a plain Transform to
		/// objects outside UI.
		/// </summary>
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inWorld)
		{
			this.name = name;
			transform = new RectTransform();
			Attach(transform);
			if (inWorld) roots.Add(this);
		}

		internal bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Activate(this, !was);
		}

		// Awake once, then OnEnable, when an object becomes active in the hierarchy; OnDisable and its
		// coroutines stopped when it stops being so.
		internal static void Activate(GameObject go, bool on)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (go.destroyed || go.activeInHierarchy != on) return;
				Switch(b, on);
			}
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf) Activate(child.gameObject, on);
		}

		static void Switch(MonoBehaviour b, bool on)
		{
			if (on && !b.awoken)
			{
				b.awoken = true;
				b.Call("Awake");
			}
			if (!on) Player.StopCoroutines(b);
			b.Call(on ? "OnEnable" : "OnDisable");
		}

		internal void DestroyNow()
		{
			if (activeInHierarchy) Activate(this, false);
			transform.Detach();
			foreach (GameObject go in Tree(this, false))
			{
				go.destroyed = true;
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour b && b.awoken) b.Call("OnDestroy");
					c.destroyed = true;
				}
			}
		}

		// This object and its descendants, depth first; only those active in the hierarchy if asked.
		internal static IEnumerable<GameObject> Tree(GameObject go, bool activeOnly)
		{
			if (activeOnly && !go.activeInHierarchy) yield break;
			yield return go;
			foreach (Transform child in go.transform.children.ToList())
				foreach (GameObject g in Tree(child.gameObject, activeOnly)) yield return g;
		}

		internal static IEnumerable<GameObject> World(bool activeOnly) => roots.ToList().SelectMany(r => Tree(r, activeOnly));

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) Switch(b, true);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t is not null; t = t.parent)
				foreach (T c in t.gameObject.components.OfType<T>()) return c;
			return default;
		}

		public T[] GetComponentsInChildren<T>() => Tree(this, true).SelectMany(g => g.components.OfType<T>()).ToArray();

		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

		/// <summary>
		/// An undefined tag gives null here, unlike the engine, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => World(true).FirstOrDefault(g => g.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => World(true).Where(g => g.tag == tag).ToArray();

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(methodName, value);
			if (!received) Debug.LogError($"SendMessage {methodName} has no receiver on {name}!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		// What the host's show prints for this component, or null.
		internal virtual string Describe() => null;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// worldPositionStays is ignored; local values are kept as they are.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			bool was = gameObject.activeInHierarchy;
			Detach();
			parent = p;
			if (p is null) GameObject.roots.Add(gameObject);
			else p.children.Add(this);
			if (was != gameObject.activeInHierarchy) GameObject.Activate(gameObject, !was);
		}

		internal void Detach()
		{
			if (parent is null) GameObject.roots.Remove(gameObject);
			else parent.children.Remove(this);
		}

		/// <summary>
		/// A path such as "A/B" finds nothing here, while the engine's Find follows it down the
		/// hierarchy.
		/// </summary>
		public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

		public int GetSiblingIndex() => parent is null ? GameObject.roots.IndexOf(gameObject) : parent.children.IndexOf(this);
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wakeAt;
		internal int frame;
		internal bool stopped, invoke;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public Coroutine StartCoroutine(IEnumerator routine) => Player.StartCoroutine(this, routine);

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.stopped = true;
		}

		// Unlike a coroutine, an Invoke goes on while the object is inactive, until CancelInvoke.
		public void Invoke(string methodName, float time) => StartCoroutine(CallLater(methodName, time)).invoke = true;

		public void CancelInvoke() => Player.StopCoroutines(this, true);

		IEnumerator CallLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		// A message is found by name on the most derived class first, private too.
		static MethodInfo Method(Type type, string name, int argc)
		{
			if (methods.TryGetValue((type, name, argc), out MethodInfo found)) return found;
			for (Type t = type; t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argc);
			return methods[(type, name, argc)] = found;
		}

		// Calls the message with the argument (converted from text when needed); false when there is none.
		// An exception is printed, as the engine logs it, and the frame goes on.
		internal bool Call(string name, object arg = null)
		{
			MethodInfo m = (arg == null ? null : Method(GetType(), name, 1)) ?? Method(GetType(), name, 0);
			if (m == null) return false;
			try
			{
				Type p = m.GetParameters().Select(x => x.ParameterType).FirstOrDefault();
				m.Invoke(this, p == null ? null : new[] { p.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, p, CultureInfo.InvariantCulture) });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}
}
