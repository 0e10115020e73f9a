// Stands in for the Unity engine's scene objects: GameObject, Component, Transform, Behaviour,
// MonoBehaviour, Renderer and MeshRenderer, with Unity's lifecycle messages (run by EngineHost).
// Written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true, m_keep, m_asset, m_dying;

		public GameObject(string name)
		{
			m_name = name;
			transform = new Transform { m_go = this };
			m_components.Add(transform);
			EngineHost.s_objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy { get { return m_activeSelf && (transform.m_parent is null || transform.m_parent.m_go.activeInHierarchy); } }
		internal bool IsAsset { get { return transform.root.m_go.m_asset; } }

		/// <summary>Runs OnEnable / OnDisable (and a first Awake) of the behaviours whose activeInHierarchy changes.</summary>
		public void SetActive(bool value)
		{
			if (m_activeSelf == value) return;
			m_activeSelf = value;
			EngineHost.SyncTree(this);
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			c.m_go = this;
			FillSerializable(c, 0);
			m_components.Add(c);
			if (c is Behaviour b) EngineHost.s_behaviours.Add(b);
			EngineHost.Sync(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in m_components) if (c is T t) return t;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in m_components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		/// <summary>Components of this object and its descendants, depth first, skipping inactive objects.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			Collect(list);
			return list.ToArray();
		}
		void Collect<T>(List<T> list)
		{
			if (!activeInHierarchy) return;
			foreach (var c in m_components) if (c is T t) list.Add(t);
			foreach (var child in transform.m_children) child.m_go.Collect(list);
		}

		/// <summary>The first active object in the scene with that name.</summary>
		public static GameObject Find(string name)
		{
			foreach (var g in EngineHost.s_objects)
				if (g.m_name == name && g.activeInHierarchy && !g.IsAsset) return g;
			return null;
		}

		/// <summary>Calls the named method (no parameter or one) on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var c in m_components.ToArray())
				if (c is MonoBehaviour && EngineHost.Invoke(c, methodName, value, 1)) received = true;
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject m_go;
		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.transform; } }
		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_go.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true, m_awoken, m_started, m_live;
		/// <summary>A disabled behaviour gets no Start/Update/OnGUI; OnEnable/OnDisable run on change.</summary>
		public bool enabled
		{
			get { return m_enabled; }
			set { if (m_enabled == value) return; m_enabled = value; EngineHost.Sync(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine's first step now, the rest in the frames after (see EngineHost).</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }
		public void StopAllCoroutines()
		{
			foreach (var c in EngineHost.s_coroutines) if (ReferenceEquals(c.m_owner, this)) c.m_done = true;
		}
	}

	/// <summary>Draws nothing; isVisible (seen by a camera) is set by the host.</summary>
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public bool isVisible { get; set; } = true;
	}

	public class MeshRenderer : Renderer { }

	/// <summary>Local position/rotation/scale relative to the parent; world values composed through the parents.</summary>
	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_pos, m_scale = Vector3.one;
		internal Quaternion m_rot = Quaternion.identity;

		internal Transform() { }

		public Vector3 localPosition { get { return m_pos; } set { m_pos = value; } }
		public Quaternion localRotation { get { return m_rot; } set { m_rot = value; } }
		public Vector3 localScale { get { return m_scale; } set { m_scale = value; } }
		public Vector3 position
		{
			get { return m_parent is null ? m_pos : m_parent.TransformPoint(m_pos); }
			set { m_pos = m_parent is null ? value : m_parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_parent is null ? m_rot : m_parent.rotation * m_rot; }
			set { m_rot = m_parent is null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 lossyScale { get { return m_parent is null ? m_scale : Vector3.Scale(m_parent.lossyScale, m_scale); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 q = m_pos + m_rot * Vector3.Scale(m_scale, p);
			return m_parent is null ? q : m_parent.TransformPoint(q);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (m_parent is not null) p = m_parent.InverseTransformPoint(p);
			return Div(Quaternion.Inverse(m_rot) * (p - m_pos), m_scale);
		}
		static Vector3 Div(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		/// <summary>Setting the parent keeps the world position, rotation and scale (Unity's default).</summary>
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				Vector3 pos = position, scale = lossyScale;
				Quaternion rot = rotation;
				Attach(value);
				position = pos;
				rotation = rot;
				m_scale = m_parent is null ? scale : Div(scale, m_parent.lossyScale);
				EngineHost.SyncTree(m_go);
			}
		}
		internal void Attach(Transform p)
		{
			if (m_parent is not null) m_parent.m_children.RemoveAll(t => ReferenceEquals(t, this));
			m_parent = p;
			if (p is not null) p.m_children.Add(this);
		}

		public Transform root { get { Transform t = this; while (t.m_parent is not null) t = t.m_parent; return t; } }
		public int childCount { get { return m_children.Count; } }
		public Transform GetChild(int index) { return m_children[index]; }
	}
}
