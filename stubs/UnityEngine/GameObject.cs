// Stand-in for the Unity engine's GameObject: components, activation, tags and the Find look-ups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_ActiveSelf = true;
		[NonSerialized] internal bool m_DontDestroy;
		[NonSerialized] internal bool m_IsAsset;

		/// <summary>
		/// Any string is accepted here, unlike Unity, where setting a tag that is not defined
		/// throws.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// Any int is stored here; Unity only accepts layers 0 to 31 and logs an error for others.
		/// </summary>
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, detached: false) { }
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
		}

		internal GameObject(string name, bool detached)
		{
			this.name = name;
			Attach(new RectTransform());
			if (!detached) UnityPlayer.AddObject(this);
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			m_Components.Add(c);
		}

		public Transform transform => (Transform)m_Components[0];
		public GameObject gameObject => this;
		public bool activeSelf => m_ActiveSelf;
		public bool activeInHierarchy => m_ActiveSelf && (transform.m_Parent == null || transform.m_Parent.gameObject.activeInHierarchy);
		public bool isStatic { get; set; }

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value) return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			if (was != activeInHierarchy) UnityPlayer.ActivationChanged(this, !was);
		}

		public bool CompareTag(string t) => tag == t;

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, nonPublic: true);
			Attach(c);
			UnityPlayer.ComponentAdded(c);
			return c;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => m_Components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(string type) => m_Components.FirstOrDefault(c => c.GetType().Name == type);
		public Component[] GetComponents(Type type) => m_Components.Where(type.IsInstanceOfType).ToArray();
		public T[] GetComponents<T>() => m_Components.OfType<T>().ToArray();

		/// <summary>Depth first, this object first; only active objects unless includeInactive.</summary>
		internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform child in transform.m_Children.ToList())
				foreach (GameObject go in child.gameObject.SelfAndDescendants(includeInactive))
					yield return go;
		}

		public Component GetComponentInChildren(Type type, bool includeInactive = false) =>
			SelfAndDescendants(includeInactive).Select(go => go.GetComponent(type)).FirstOrDefault(c => c != null);
		public T GetComponentInChildren<T>(bool includeInactive = false) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) =>
			SelfAndDescendants(includeInactive).SelectMany(go => go.GetComponents(type)).ToArray();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
			SelfAndDescendants(includeInactive).SelectMany(go => go.GetComponents<T>()).ToArray();
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.m_Parent)
				if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T found && found != null) return found;
			return default;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (MonoBehaviour mb in m_Components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = UnityPlayer.FindMethod(mb.GetType(), methodName);
				if (m == null) continue;
				received = true;
				UnityPlayer.Call(mb, m, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			bool fromRoot = name.StartsWith("/");
			var segments = path.Where(s => s.Length > 0).ToArray();
			if (segments.Length == 0) return null;
			foreach (GameObject go in UnityPlayer.HierarchyOrder())
			{
				if (!go.activeInHierarchy || go.name != segments[segments.Length - 1]) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = segments.Length - 2; i >= 0 && match; i--)
				{
					t = t.m_Parent;
					match = t != null && t.gameObject.name == segments[i];
				}
				if (match && (!fromRoot || t.m_Parent == null)) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) =>
			UnityPlayer.HierarchyOrder().FirstOrDefault(go => go.activeInHierarchy && go.tag == tag);
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			UnityPlayer.HierarchyOrder().Where(go => go.activeInHierarchy && go.tag == tag).ToArray();
	}
}
