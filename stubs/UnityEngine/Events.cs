// Stand-in for the Unity engine's UnityEngine.Events (UnityAction, UnityEvent, UnityEvent<T0>) and a
// placeholder for UnityEngine.EventSystems.
// Persistent listeners stand for the Inspector's wiring; they are plain data, so Instantiate copies
// them and points their target and argument at the copies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	[Serializable]
	public class PersistentCall
	{
		public Object target;
		public string methodName;
		public Object argument;
	}

	[Serializable]
	public abstract class UnityEventBase
	{
		public List<PersistentCall> persistentCalls = new List<PersistentCall>();

		// Stand-in only: what the Inspector wires; the method takes the argument or nothing.
		public void AddPersistentListener(Object target, string methodName, Object argument = null)
		{
			persistentCalls.Add(new PersistentCall { target = target, methodName = methodName, argument = argument });
		}

		// Calls each persistent listener whose target still exists, by name, any visibility.
		protected void InvokePersistent()
		{
			foreach (PersistentCall call in persistentCalls.ToList())
			{
				if (call.target == null)
					continue;
				MethodInfo method = null;
				for (Type type = call.target.GetType(); method == null && type != null; type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == call.methodName && m.GetParameters().Length <= 1);
				UnityPlayer.Call(call.target, method, method.GetParameters().Length == 1 ? new object[] { call.argument } : null);
			}
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		[NonSerialized]
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) => listeners.Add(call);

		public void RemoveListener(UnityAction call) => listeners.Remove(call);

		public void RemoveAllListeners() => listeners.Clear();

		public void Invoke()
		{
			InvokePersistent();
			foreach (UnityAction call in listeners.ToList())
				call();
		}
	}

	// Only persistent listeners are used with an argument-carrying event; they get their own argument.
	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void Invoke(T0 arg0) => InvokePersistent();
	}
}

namespace UnityEngine.EventSystems
{
	// Placeholder: the scripts name this namespace and nothing in it.
	public class EventSystem : MonoBehaviour
	{
	}
}
