// Stand-in for the Unity engine's Component, Behaviour, MonoBehaviour, Transform and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		[NonSerialized] internal bool m_Awoken;

		public GameObject gameObject => m_GameObject;
		public Transform transform => m_GameObject?.transform;
		public override string name { get => m_GameObject != null ? m_GameObject.name : base.name; set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; } }
		public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
		public bool CompareTag(string t) => m_GameObject.CompareTag(t);

		public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
		public T GetComponent<T>() => m_GameObject.GetComponent<T>();
		public Component[] GetComponents(Type type) => m_GameObject.GetComponents(type);
		public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
		public Component GetComponentInChildren(Type type, bool includeInactive = false) => m_GameObject.GetComponentInChildren(type, includeInactive);
		public T GetComponentInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => m_GameObject.GetComponentsInChildren(type, includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
		public void SendMessage(string methodName) => m_GameObject.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => m_GameObject.SendMessage(methodName, value);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => m_GameObject.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get => m_Enabled;
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				UnityPlayer.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Started;

		public void Invoke(string methodName, float time) => UnityPlayer.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => UnityPlayer.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => UnityPlayer.CancelInvokes(this, null);
		public void CancelInvoke(string methodName) => UnityPlayer.CancelInvokes(this, methodName);
		public bool IsInvoking(string methodName) => UnityPlayer.IsInvoking(this, methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => UnityPlayer.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = UnityPlayer.FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}
		public void StopCoroutine(Coroutine routine) => UnityPlayer.StopCoroutines(this, c => c == routine);
		public void StopCoroutine(IEnumerator routine) => UnityPlayer.StopCoroutines(this, c => c.routine == routine);
		public void StopCoroutine(string methodName) => UnityPlayer.StopCoroutines(this, c => c.methodName == methodName);
		public void StopAllCoroutines() => UnityPlayer.StopCoroutines(this, c => true);

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();
		Vector3 m_LocalPosition;
		Vector3 m_LocalScale = Vector3.one;

		public Transform parent { get => m_Parent; set => SetParent(value); }
		public Transform root => m_Parent == null ? this : m_Parent.root;
		public int childCount => m_Children.Count;
		public Transform GetChild(int index) => m_Children[index];
		/// <summary>
		/// Enumerates a copy of the child list taken at the start, unlike Unity, whose enumerator
		/// reads the live children by index.
		/// </summary>
		public IEnumerator GetEnumerator() => m_Children.ToList().GetEnumerator();

		public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
		public Vector3 position
		{
			// World position is only the sum of local positions up the chain, unlike Unity, which
			// also applies each parent's rotation and scale.
			get => m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition;
			set => m_LocalPosition = m_Parent == null ? value : value - m_Parent.position;
		}
		public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

		/// <summary>Finds a child by name, or a path of names with '/', inactive children included.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.m_Children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string n) => Find(n);

		public bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t.m_Parent) if (t == p) return true;
			return false;
		}

		/// <summary>
		/// A root object always gives 0 here; Unity gives its index among the scene's root objects.
		/// </summary>
		public int GetSiblingIndex() => m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);
		public void SetAsLastSibling() { if (m_Parent != null) { m_Parent.m_Children.Remove(this); m_Parent.m_Children.Add(this); } }

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == m_Parent) return;
			Vector3 world = position;
			bool was = gameObject.activeInHierarchy;
			AttachTo(p);
			// Only world position is kept here; Unity also keeps world rotation and scale by
			// changing the local values.
			if (worldPositionStays) position = world;
			if (was != gameObject.activeInHierarchy) UnityPlayer.ActivationChanged(gameObject, !was);
		}

		internal void AttachTo(Transform p)
		{
			m_Parent?.m_Children.Remove(this);
			m_Parent = p;
			p?.m_Children.Add(this);
		}
	}

	/// <summary>Every object's transform: anchoredPosition is its local position's x and y.</summary>
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition
		{
			get => new Vector2(localPosition.x, localPosition.y);
			set => localPosition = new Vector3(value.x, value.y, localPosition.z);
		}
	}
}
