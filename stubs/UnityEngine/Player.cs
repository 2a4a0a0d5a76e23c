// Stand-in for Unity's engine (UnityEngine): the player's frame loop, scenes, messages, Invoke,
// coroutines, Instantiate and Destroy. The host program registers scenes and steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>
	/// Drives the frames that a host steps by hand: Start, Update, Invoke timers, coroutines and
	/// OnGUI, then delayed Destroy and the requested level load.
	/// </summary>
	public static class Player
	{
		class Timer { public MonoBehaviour owner; public string method; public float at, rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public AsyncOperation op; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> toAwake = new List<Component>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static string nextLevel;
		static AsyncOperation nextLevelOp;

		public static string level { get; private set; }
		public static bool quit;

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		// Builds objects as a scene would: Awake runs once all of them exist.
		public static void Build(Action build)
		{
			bool outer = building;
			building = true;
			build();
			building = outer;
			if (outer) return;
			Component[] list = toAwake.ToArray();
			toAwake.Clear();
			foreach (Component c in list)
				if (!c.gameObject.prefab && !c.destroyed) Call(c, "Awake");
		}

		// A prefab lives outside the scene: not found, not updated, only copied by Instantiate.
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (Transform t in go.transform.children) Prefab(t.gameObject);
			return go;
		}

		// Destroys every object and forgets all timers: a fresh start of the player.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) Kill(g);
			objects.Clear();
			toDestroy.Clear();
			timers.Clear();
			routines.Clear();
			scenes.Clear();
			Resources.assets.Clear();
			nextLevel = null;
			level = null;
			quit = false;
			Time.time = 0;
		}

		public static void LoadLevel(string name)
		{
			foreach (GameObject g in objects.ToArray())
				if (!Kept(g)) Kill(g);
			level = name;
			Build(scenes[name]);
		}

		internal static void RequestLevel(string name, AsyncOperation op)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("Level '" + name + "' is not registered");
			nextLevel = name;
			nextLevelOp = op;
		}

		static bool Kept(GameObject g) { return g.keep || (g.transform.parent != null && Kept(g.transform.parent.gameObject)); }

		static Func<Vector3> pressAt;

		// A press of the mouse in the next frame, at a screen point found once that frame's Start
		// methods have run (a new scene's camera sets its size there).
		public static void Press(Func<Vector3> screenPoint) { pressAt = screenPoint; }
		public static void PressButton(string text) { GUILayout.clicked = text; }

		/// <summary>
		/// Unlike Unity, no FixedUpdate or LateUpdate is ever called, and Start methods of scripts
		/// added during Start are only caught for ten passes.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			for (int pass = 0; pass < 10; pass++)
			{
				MonoBehaviour[] fresh = Scripts().Where(b => !b.started).ToArray();
				if (fresh.Length == 0) break;
				foreach (MonoBehaviour b in fresh)
				{
					if (b.started || !Alive(b)) continue;
					b.started = true;
					IEnumerator body = Call(b, "Start") as IEnumerator;
					if (body != null) Resume(new Routine { owner = b, body = body });
				}
			}
			if (pressAt != null)
			{
				Input.mousePosition = pressAt();
				Input.mouseDown = true;
				pressAt = null;
			}
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToArray())
				if (Alive(b)) Call(b, "Update");
			foreach (Timer t in timers.ToArray())
			{
				if (t.owner.destroyed) { timers.Remove(t); continue; }
				if (t.at > Time.time) continue;
				if (t.rate < 0) timers.Remove(t); else t.at += t.rate;
				Call(t.owner, t.method);
			}
			// Unlike Unity, which stops coroutines when their GameObject is deactivated, these
			// keep running until the owner is destroyed; a plain yield waits until Time.time
			// passes the time of the yield, so a frame with zero deltaTime does not resume it.
			foreach (Routine r in routines.ToArray())
			{
				routines.Remove(r);
				if (!r.owner.destroyed && (r.op == null || r.op.isDone) && r.until < Time.time) Resume(r);
				else if (!r.owner.destroyed) routines.Add(r);
			}
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToArray())
				if (Alive(b)) Call(b, "OnGUI");
			Input.mouseDown = false;
			GUILayout.clicked = null;
			foreach (KeyValuePair<Object, float> d in toDestroy.ToArray())
				if (d.Value <= Time.time)
				{
					toDestroy.Remove(d);
					Kill(d.Key);
				}
			if (nextLevel != null)
			{
				string name = nextLevel;
				AsyncOperation op = nextLevelOp;
				nextLevel = null;
				LoadLevel(name);
				if (op != null) op.isDone = true;
			}
		}

		static void Resume(Routine r)
		{
			if (!r.body.MoveNext()) return;
			object wait = r.body.Current;
			r.until = Time.time + (wait is WaitForSeconds ? ((WaitForSeconds)wait).seconds : 0f);
			r.op = wait as AsyncOperation;
			routines.Add(r);
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled);
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && g.activeInHierarchy).ToArray(); }

		internal static GameObject Find(Func<GameObject, bool> match) { return Live().FirstOrDefault(match); }

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			if (building) toAwake.Add(c);
			else if (!c.gameObject.prefab) Call(c, "Awake");
		}

		internal static GameObject GameObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, at = Time.time + time, rate = rate });
		}

		internal static void Destroy(Object o, float delay)
		{
			if (o) toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
		}

		static void Kill(Object o)
		{
			if (!o) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				Call(c, "OnDestroy");
				return;
			}
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			g.transform.SetParent(null);
			g.destroyed = true;
			objects.Remove(g);
			foreach (Component c in g.components)
			{
				c.destroyed = true;
				Call(c, "OnDestroy");
			}
		}

		// Copies a GameObject with its children and components; references into the copied
		// hierarchy are pointed at the copy's parts, as Unity does.
		internal static Object Clone(Object original)
		{
			if (original is Material) return new Material((Material)original);
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			// Every field, serialized or not, comes over by MemberwiseClone, so a List or other
			// collection that is not an array stays shared with the original; Unity instead copies
			// only serialized fields, each with its own list, and gives the rest their initial
			// values.
			foreach (Object c in map.Values.ToArray())
				if (c is Component)
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							f.SetValue(c, Remap(f.GetValue(c), map));
			foreach (Object c in map.Values.ToArray())
				if (c is MonoBehaviour && !building) Call((Component)c, "Awake");
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component k = (Component)c.Copy();
				copy.Attach(k);
				map[c] = k;
				if (k is MonoBehaviour) ((MonoBehaviour)k).started = false;
				if (k is Renderer) ((Renderer)k).ownMaterial = false;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out mapped) ? mapped : value;
			Array array = value as Array;
			if (array == null) return value;
			array = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), map), i);
			return array;
		}

		// SendMessage: every MonoBehaviour of an active object, private methods too, 0 or 1 parameter.
		internal static void Send(GameObject g, string method, bool hasValue, object value)
		{
			if (!g.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo m = Method(b.GetType(), method, hasValue ? 1 : 0) ?? Method(b.GetType(), method, hasValue ? 0 : 1);
				if (m == null) continue;
				received = true;
				object[] args = m.GetParameters().Length == 0 ? null : new[] { hasValue ? value : null };
				Invoke(m, b, args);
			}
			if (!received) Console.Error.WriteLine("SendMessage " + method + " has no receiver!");
		}

		static object Call(Component c, string method)
		{
			MethodInfo m = Method(c.GetType(), method, 0);
			return m == null ? null : Invoke(m, c, null);
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		static MethodInfo Method(Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
			return methods[key] = found;
		}
	}
}
