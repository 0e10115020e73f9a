// Stands in for the Unity engine's UnityEngine.Object: names, destroyed objects that equal null,
// Destroy / DestroyImmediate / DontDestroyOnLoad, and Instantiate copying a GameObject tree with the
// references inside it pointed into the copy. Written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal string m_name = "";
		internal bool m_destroyed;

		public string name
		{
			get { return this is Component c && c.m_go is not null ? c.m_go.m_name : m_name; }
			set { if (this is Component c && c.m_go is not null) c.m_go.m_name = value; else m_name = value; }
		}

		static bool Dead(Object o) { return o is null || o.m_destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object other) { return (other is null || other is Object) && this == (Object)other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Destroyed at the end of the frame.</summary>
		public static void Destroy(Object obj) { if (obj) EngineHost.s_destroyQueue.Add(obj); }
		public static void DestroyImmediate(Object obj) { EngineHost.DestroyNow(obj); }

		/// <summary>Keeps the root of the object's hierarchy through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.m_go;
			if (g is not null) g.transform.root.m_go.m_keep = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		/// <summary>
		/// Copies a GameObject (or a component's GameObject, returning the matching component) with its children and
		/// components; Awake and OnEnable of the copy run before it returns, as in Unity.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.m_go;
			if (src is null)
			{
				Object plain = (Object)original.MemberwiseClone();
				plain.m_name += "(Clone)";
				return plain;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(src, null, map);
			root.m_name = src.m_name + "(Clone)";
			root.transform.m_pos = src.transform.position;
			root.transform.m_rot = src.transform.rotation;
			foreach (var pair in map)
				if (pair.Key is Component c && c is not Transform)
					CopyFields(c, pair.Value, map, 0);
			EngineHost.SyncTree(root);
			return original is Component oc ? (Object)map[oc] : root;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(src.m_name) { m_activeSelf = src.m_activeSelf };
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.m_pos = src.transform.m_pos;
			g.transform.m_rot = src.transform.m_rot;
			g.transform.m_scale = src.transform.m_scale;
			g.transform.Attach(parent);
			foreach (var c in src.m_components)
			{
				if (c is Transform) continue;
				var k = (Component)Activator.CreateInstance(c.GetType(), true);
				k.m_go = g;
				g.m_components.Add(k);
				map[c] = k;
				if (k is Behaviour b)
				{
					b.m_enabled = ((Behaviour)c).m_enabled;
					EngineHost.s_behaviours.Add(b);
				}
			}
			foreach (var t in src.transform.m_children) CopyTree(t.m_go, g.transform, map);
			return g;
		}

		// Fields of the script classes, below the engine's own base classes.
		internal static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)) yield return f;
		}

		internal static bool UserSerializable(Type t)
		{
			return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !typeof(Object).IsAssignableFrom(t)
				&& !(t.Namespace ?? "").StartsWith("System");
		}

		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		/// <summary>What the engine keeps of a field: plain values, engine objects, [Serializable] classes, lists and arrays of those.</summary>
		internal static bool Kept(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && Kept(t.GetElementType());
			if (IsList(t)) return Kept(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || UserSerializable(t);
		}

		// Every field of every kind the engine keeps is copied, public or private; other fields keep the copy's own value.
		static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
		{
			foreach (var f in Fields(src.GetType()))
				if (Kept(f.FieldType)) f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
		}

		static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v is null) return null;
			if (v is Object o) return map.TryGetValue(o, out var r) ? r : o;
			Type t = v.GetType();
			if (t.IsArray)
			{
				var a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; ++i) a.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return a;
			}
			if (IsList(t))
			{
				var l = (IList)Activator.CreateInstance(t);
				foreach (var x in (IList)v) l.Add(CopyValue(x, map, depth));
				return l;
			}
			if (UserSerializable(t) && depth < 7)
			{
				object c = s_memberwiseClone.Invoke(v, null);
				CopyFields(v, c, map, depth + 1);
				return c;
			}
			return v;
		}

		/// <summary>
		/// As Unity does when it makes a component: a null field of a [Serializable] class (public or [SerializeField])
		/// gets a new instance, even through a private constructor; lists and arrays get empty ones.
		/// </summary>
		internal static void FillSerializable(object target, int depth)
		{
			foreach (var f in Fields(target.GetType()))
			{
				Type t = f.FieldType;
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(target) != null || !Kept(t)) continue;
				if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				else if (IsList(t)) f.SetValue(target, Activator.CreateInstance(t));
				else if (UserSerializable(t) && !t.IsAbstract && !t.ContainsGenericParameters && depth < 7)
				{
					object v = Activator.CreateInstance(t, true);
					f.SetValue(target, v);
					FillSerializable(v, depth + 1);
				}
			}
		}
	}
}
