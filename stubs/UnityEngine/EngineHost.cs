// Stands in for the Unity engine's player loop: the frame (Start, FixedUpdate, Update, OnGUI, coroutine steps,
// end-of-frame destroys), lifecycle messages found by reflection, coroutines and WaitForSeconds. EngineHost is not
// Unity API: it is the host program's side of the stand-in (tick frames, click, read the GUI, register resources
// and levels, reset). Written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	/// <summary>A running routine: yields null (next frame), WaitForSeconds (engine time), WWW (until done), Coroutine (until it ends) or an IEnumerator (run nested).</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour m_owner;
		internal bool m_done;
		readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		object m_wait;
		float m_until;
		int m_readyFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_owner = owner; m_stack.Push(routine); }

		internal void Step()
		{
			if (m_done) return;
			if (m_owner.m_destroyed || !m_owner.m_go.activeInHierarchy) { m_done = true; return; }
			if (EngineHost.s_frame < m_readyFrame) return;
			if (m_wait is WaitForSeconds && EngineHost.s_time < m_until - 1e-4f || m_wait is WWW w && !w.isDone || m_wait is Coroutine c && !c.m_done) return;
			Run();
		}

		internal void Run()
		{
			while (!m_done && m_stack.Count > 0)
			{
				IEnumerator e = m_stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); break; }
				if (m_done) return;
				if (!more) { m_stack.Pop(); continue; }
				m_wait = e.Current;
				if (m_wait is IEnumerator nested) { m_stack.Push(nested); continue; }
				if (m_wait is WaitForSeconds s) m_until = EngineHost.s_time + s.m_seconds;
				m_readyFrame = EngineHost.s_frame + 1;
				return;
			}
			m_done = true;
		}
	}

	public static class EngineHost
	{
		/// <summary>Engine time advanced by each frame.</summary>
		public const float FrameSeconds = 0.1f;

		public struct GUIEntry { public Rect rect; public string text; public bool isButton; }

		/// <summary>The GUI.Box / GUI.Button calls of the last frame.</summary>
		public static readonly List<GUIEntry> DrawnGUI = new List<GUIEntry>();
		/// <summary>Debug.Log / LogError / LogException lines, e.g. "[Error] text".</summary>
		public static readonly List<string> Logs = new List<string>();
		/// <summary>Every level Application.LoadLevel loaded, in order.</summary>
		public static readonly List<string> LoadedLevels = new List<string>();

		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<Behaviour> s_behaviours = new List<Behaviour>();
		internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		internal static readonly List<Object> s_destroyQueue = new List<Object>();
		internal static readonly List<Task> s_fetches = new List<Task>();
		internal static readonly Dictionary<string, Object> s_resources = new Dictionary<string, Object>();
		internal static readonly Dictionary<string, Action> s_levels = new Dictionary<string, Action>();
		static readonly List<Action> s_messages = new List<Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static int s_frame;
		internal static float s_time;
		static Vector2? s_click;

		/// <summary>Destroys every object and clears resources, levels, PlayerPrefs, GUI record, click, log, device and settings.</summary>
		public static void Reset()
		{
			foreach (var g in s_objects.ToArray())
				if (g.transform.m_parent is null) DestroyNow(g);
			s_objects.Clear(); s_behaviours.Clear(); s_coroutines.Clear(); s_destroyQueue.Clear(); s_fetches.Clear(); s_messages.Clear();
			s_resources.Clear(); s_levels.Clear(); LoadedLevels.Clear(); DrawnGUI.Clear(); Logs.Clear();
			PlayerPrefs.DeleteAll();
			AndroidDevice.Reset();
			s_click = null;
			s_frame = 0;
			s_time = 0f;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Debug.isDebugBuild = false;
		}

		public static void Tick(int frames = 1)
		{
			for (int i = 0; i < frames; ++i) Frame();
		}

		/// <summary>Runs frames until done() holds (checked before each frame); false if maxFrames ran out first.</summary>
		public static bool RunUntil(Func<bool> done, int maxFrames = 10000)
		{
			for (int i = 0; i < maxFrames; ++i)
			{
				if (done()) return true;
				Frame();
			}
			return done();
		}

		/// <summary>The next frame's first GUI.Button whose rect contains (x, y) returns true.</summary>
		public static void Click(float x, float y) { s_click = new Vector2(x, y); }

		/// <summary>What Resources.Load(path) returns. A GameObject becomes a prefab asset: out of the scene, no frame calls.</summary>
		public static void RegisterResource(string path, Object asset)
		{
			if (asset is GameObject g)
			{
				g.transform.root.m_go.m_asset = true;
				SyncTree(g.transform.root.m_go);
			}
			s_resources[path] = asset;
		}

		/// <summary>
		/// A new prefab asset to build before RegisterResource: no Awake/OnEnable/frame calls run on it or on what is
		/// added under it; Object.Instantiate makes the live copies.
		/// </summary>
		public static GameObject CreatePrefab(string name) { return new GameObject(name) { m_asset = true }; }

		/// <summary>Run by Application.LoadLevel(name) after the old roots are destroyed.</summary>
		public static void RegisterLevel(string name, Action build) { s_levels[name] = build; }

		static void Frame()
		{
			// WWW fetches started before this frame complete before it (keeps frames deterministic).
			if (s_fetches.Count > 0)
			{
				Task.WaitAll(s_fetches.ToArray(), TimeSpan.FromSeconds(60));
				s_fetches.Clear();
			}
			s_frame++;
			DrawnGUI.Clear();
			Action[] messages = s_messages.ToArray();
			s_messages.Clear();
			foreach (var m in messages) m();
			s_behaviours.RemoveAll(b => b.m_destroyed);
			Behaviour[] live = s_behaviours.ToArray();
			foreach (var b in live)
				if (b.m_live && !b.m_started) { b.m_started = true; Call(b, "Start"); }
			Phase(live, "FixedUpdate");
			Phase(live, "Update");
			Phase(live, "OnGUI");
			s_click = null;
			foreach (var c in s_coroutines.ToArray()) c.Step();
			s_coroutines.RemoveAll(c => c.m_done);
			while (s_destroyQueue.Count > 0)
			{
				Object[] queue = s_destroyQueue.ToArray();
				s_destroyQueue.Clear();
				foreach (var o in queue) DestroyNow(o);
			}
			s_time = s_frame * FrameSeconds;
		}

		static void Phase(Behaviour[] list, string method)
		{
			foreach (var b in list) if (b.m_live && b.m_started) Call(b, method);
		}

		internal static bool Draw(Rect rect, string text, bool isButton)
		{
			DrawnGUI.Add(new GUIEntry { rect = rect, text = text, isButton = isButton });
			if (!isButton || s_click == null || !rect.Contains(s_click.Value)) return false;
			s_click = null;
			return true;
		}

		internal static void Log(string kind, object message)
		{
			string line = "[" + kind + "] " + (message ?? "Null");
			Logs.Add(line);
			Console.WriteLine(line);
		}

		/// <summary>A message from native code (UnitySendMessage): delivered to the named object at the start of the next frame.</summary>
		internal static void SendNative(string objectName, string method, string arg)
		{
			s_messages.Add(() =>
			{
				GameObject g = GameObject.Find(objectName);
				if (g) g.SendMessage(method, arg);
				else Debug.LogError("SendMessage: object " + objectName + " not found!");
			});
		}

		internal static void Call(Behaviour b, string method) { Invoke(b, method, null, 0); }

		/// <summary>Calls a script's method by name (public or not, declared in the class or a base class) with up to maxParams (0 or 1) arguments; an exception is logged, as Unity does.</summary>
		internal static bool Invoke(object target, string method, object arg, int maxParams)
		{
			var key = (target.GetType(), method, maxParams);
			if (!s_methods.TryGetValue(key, out var mi)) s_methods[key] = mi = FindMethod(key.Item1, method, maxParams);
			if (mi == null) return false;
			try
			{
				object r = mi.Invoke(target, mi.GetParameters().Length == 1 ? new[] { arg } : null);
				if (r is IEnumerator routine && target is MonoBehaviour m) m.StartCoroutine(routine);
			}
			catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
			return true;
		}

		static MethodInfo FindMethod(Type t, string name, int maxParams)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= maxParams) return mi;
			return null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (owner.m_destroyed || !owner.m_go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(owner, routine);
			s_coroutines.Add(c);
			c.Run();
			return c;
		}

		internal static void SyncTree(GameObject g)
		{
			foreach (var c in g.m_components.ToArray()) Sync(c);
			foreach (var t in g.transform.m_children.ToArray()) SyncTree(t.m_go);
		}

		/// <summary>Brings a behaviour's lifecycle in line with its object: Awake on the first activation, then OnEnable / OnDisable on change.</summary>
		internal static void Sync(Component c)
		{
			if (c is not Behaviour b || b.m_destroyed || b.m_go.m_dying) return;
			if (!b.m_awoken && b.m_go.activeInHierarchy && !b.m_go.IsAsset)
			{
				b.m_awoken = true;
				Call(b, "Awake");
			}
			bool active = b.m_go.activeInHierarchy && !b.m_go.IsAsset;
			bool live = active && b.m_enabled && !b.m_destroyed && !b.m_go.m_dying;
			if (live == b.m_live) return;
			b.m_live = live;
			if (!active && b is MonoBehaviour m) m.StopAllCoroutines();
			Call(b, live ? "OnEnable" : "OnDisable");
		}

		internal static void DestroyNow(Object o)
		{
			if (o is null || o.m_destroyed) return;
			if (o is GameObject g)
			{
				if (g.m_dying) return;
				var all = new List<GameObject>();
				Gather(g, all);
				foreach (var x in all) x.m_dying = true;
				foreach (var x in all) foreach (var c in x.m_components.ToArray()) if (c is Behaviour b) Disable(b);
				foreach (var x in all) foreach (var c in x.m_components.ToArray()) if (c is Behaviour b && b.m_awoken) Call(b, "OnDestroy");
				g.transform.Attach(null);
				foreach (var x in all)
				{
					x.m_destroyed = true;
					foreach (var c in x.m_components) c.m_destroyed = true;
					s_objects.RemoveAll(y => ReferenceEquals(y, x));
				}
			}
			else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (o is Component c)
			{
				if (c is Behaviour b)
				{
					Disable(b);
					if (b.m_awoken) { b.m_awoken = false; Call(b, "OnDestroy"); }
				}
				c.m_destroyed = true;
				c.m_go.m_components.RemoveAll(x => ReferenceEquals(x, c));
			}
			else o.m_destroyed = true;
		}

		static void Gather(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (var t in g.transform.m_children) Gather(t.m_go, all);
		}

		static void Disable(Behaviour b)
		{
			if (b is MonoBehaviour m) m.StopAllCoroutines();
			if (!b.m_live) return;
			b.m_live = false;
			Call(b, "OnDisable");
		}
	}
}
