// Stand-in for the Unity engine's Object: a destroyed object equals null, and Instantiate deep-copies a
// hierarchy, pointing references inside it at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = string.Empty;
		[NonSerialized] internal bool m_Destroyed;

		public virtual string name { get => m_Name; set => m_Name = value; }

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		/// <summary>
		/// Gives only the name here; Unity's ToString adds the type in parentheses after the name.
		/// </summary>
		public override string ToString() => name;

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) UnityPlayer.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) UnityPlayer.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// A child is handled by marking its root, unlike Unity, which only accepts root
			// objects and warns for others.
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in UnityPlayer.HierarchyOrder())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// Gives a shallow copy that keeps the original name, unlike Unity, which appends
			// "(Clone)" to copied assets too.
			if (source == null) return original.CloneAsset();
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject clone = Cloner.CloneHierarchy(source, map);
			clone.name = source.name + "(Clone)";
			clone.transform.position = source.transform.position;
			UnityPlayer.AddInstantiated(clone);
			return (Object)map[original];
		}

		/// <summary>Assets (sprites, clips...) are copied as they are.</summary>
		internal virtual Object CloneAsset() => (Object)MemberwiseClone();
	}

	/// <summary>The copy behind Instantiate.</summary>
	static class Cloner
	{
		static readonly Assembly s_Engine = typeof(Object).Assembly;

		internal static GameObject CloneHierarchy(GameObject source, Dictionary<object, object> map)
		{
			var pairs = new List<(Component from, Component to)>();
			GameObject root = CreateShells(source, null, map, pairs);
			foreach (var (from, to) in pairs) CopyFields(from, to, map);
			return root;
		}

		static GameObject CreateShells(GameObject source, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
		{
			var go = new GameObject(source.name, detached: true) { tag = source.tag, m_ActiveSelf = source.m_ActiveSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			pairs.Add((source.transform, go.transform));
			if (parent != null) go.transform.AttachTo(parent);
			foreach (Component c in source.m_Components)
			{
				if (c is Transform) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), nonPublic: true);
				go.Attach(copy);
				map[c] = copy;
				pairs.Add((c, copy));
			}
			foreach (Transform child in source.transform.m_Children)
				CreateShells(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (t.Assembly == s_Engine || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
				}
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
			{
				if (TryCopy(f.GetValue(from), map, out object value)) f.SetValue(to, value);
			}
		}

		/// <summary>False where Unity would not serialize the value: the copy keeps its initializer.</summary>
		static bool TryCopy(object value, Dictionary<object, object> map, out object result)
		{
			result = value;
			// Any struct is copied here, unlike Unity, whose serializer only keeps custom structs
			// marked Serializable.
			if (value == null || value is string || value.GetType().IsValueType) return true;
			if (value is Object o) { result = map.TryGetValue(o, out object mapped) ? mapped : o; return true; }
			// A plain object reached twice is copied once and shared; Unity's serializer gives
			// each field its own copy.
			if (map.TryGetValue(value, out object done)) { result = done; return true; }
			Type type = value.GetType();
			if (value is Array array)
			{
				var copy = Array.CreateInstance(type.GetElementType(), array.Length);
				map[value] = copy;
				for (int i = 0; i < array.Length; i++)
					if (TryCopy(array.GetValue(i), map, out object element)) copy.SetValue(element, i);
				result = copy;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				map[value] = list;
				foreach (object item in (IList)value)
					list.Add(TryCopy(item, map, out object element) ? element : null);
				result = list;
				return true;
			}
			if (type.Assembly == s_Engine || type.IsDefined(typeof(SerializableAttribute), false))
			{
				if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null) return false;
				object copy = Activator.CreateInstance(type, nonPublic: true);
				map[value] = copy;
				CopyFields(value, copy, map);
				result = copy;
				return true;
			}
			return false;
		}
	}
}
