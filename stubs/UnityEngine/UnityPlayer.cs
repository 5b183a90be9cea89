// Stand-in for the Unity player loop: the world of objects, scene loading, life-cycle messages, frames,
// Invoke, coroutines and deferred Destroy. The host registers scene builders and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class UnityPlayer
	{
		/// <summary>
		/// Every frame counts as exactly 0.02 s of unscaled time, however much real time passes,
		/// unlike Unity, where deltaTime follows the measured frame time.
		/// </summary>
		public const float FrameTime = 0.02f;

		class InvokeEntry { public MonoBehaviour owner; public string method; public double at; public float rate; public bool cancelled; }

		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly List<(string name, Action build)> s_Scenes = new List<(string, Action)>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<(Object obj, double at)> s_Destroys = new List<(Object, double)>();
		static readonly List<Task> s_Background = new List<Task>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
		static List<GameObject> s_Built;
		static string s_PendingLoad;
		static double s_Time;

		internal static Scene ActiveScene { get; private set; }

		public static void RegisterScene(string name, Action build) => s_Scenes.Add((name, build));

		internal static string SceneName(int index) => index >= 0 && index < s_Scenes.Count ? s_Scenes[index].name : null;

		public static void LoadFirstScene(string name) => LoadNow(name);

		internal static void RequestLoad(string name)
		{
			if (s_Scenes.All(s => s.name != name)) Debug.LogError("Scene '" + name + "' couldn't be loaded");
			else s_PendingLoad = name;
		}

		static void LoadNow(string name)
		{
			int index = s_Scenes.FindIndex(s => s.name == name);
			foreach (GameObject root in s_Objects.Where(go => go.transform.m_Parent == null && !go.m_DontDestroy).ToList())
				DestroyNow(root);
			ActiveScene = new Scene { name = name, buildIndex = index };
			s_Built = new List<GameObject>();
			try { s_Scenes[index].build(); }
			finally
			{
				List<GameObject> built = s_Built;
				s_Built = null;
				foreach (GameObject go in built)
					if (!go.m_Destroyed && !go.m_IsAsset && go.activeInHierarchy)
						foreach (Component c in go.m_Components.ToList()) Wake(c);
			}
		}

		/// <summary>Stand-in only: takes a hierarchy out of the scene, as a prefab asset for Resources.</summary>
		public static void MakeAsset(GameObject go)
		{
			foreach (GameObject d in go.SelfAndDescendants(true).ToList())
			{
				d.m_IsAsset = true;
				s_Objects.Remove(d);
				s_Built?.Remove(d);
			}
		}

		internal static void AddObject(GameObject go)
		{
			s_Objects.Add(go);
			s_Built?.Add(go);
		}

		internal static void AddInstantiated(GameObject clone)
		{
			List<GameObject> all = clone.SelfAndDescendants(true).ToList();
			foreach (GameObject go in all) AddObject(go);
			if (s_Built != null) return;
			foreach (GameObject go in all)
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components.ToList()) Wake(c);
		}

		/// <summary>Stand-in only: the objects at the top of the hierarchy, kept ones included, in creation order.</summary>
		public static GameObject[] RootObjects() => s_Objects.Where(go => go.transform.m_Parent == null).ToArray();

		internal static IEnumerable<GameObject> HierarchyOrder() =>
			s_Objects.Where(go => go.transform.m_Parent == null).ToList().SelectMany(go => go.SelfAndDescendants(true));

		#region Messages

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name);
			return s_Methods[(type, name)] = found;
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("[exception] " + m.DeclaringType.Name + "." + m.Name + ": " + e.InnerException);
				return null;
			}
		}

		static void Send(Component c, string message, params object[] args)
		{
			if (!(c is MonoBehaviour mb) || c.m_Destroyed) return;
			MethodInfo m = FindMethod(c.GetType(), message);
			if (m == null) return;
			object result = Call(c, m, m.GetParameters().Length == 0 ? null : args);
			if (result is IEnumerator routine) StartCoroutine(mb, routine);
		}

		static void Wake(Component c)
		{
			if (c.m_Destroyed) return;
			if (!c.m_Awoken) { c.m_Awoken = true; Send(c, "Awake"); }
			if (c is Behaviour b && b.enabled && !c.m_Destroyed && c.gameObject.activeInHierarchy) Send(c, "OnEnable");
		}

		internal static void ComponentAdded(Component c)
		{
			if (s_Built == null && !c.gameObject.m_IsAsset && c.gameObject.activeInHierarchy) Wake(c);
		}

		/// <summary>The object and those below it whose active state followed it.</summary>
		static IEnumerable<GameObject> Followers(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.m_Children.ToList())
				if (child.gameObject.m_ActiveSelf)
					foreach (GameObject d in Followers(child.gameObject)) yield return d;
		}

		internal static void ActivationChanged(GameObject go, bool active)
		{
			if (s_Built != null || go.m_IsAsset) return;
			foreach (GameObject d in Followers(go).ToList())
				foreach (Component c in d.m_Components.ToList())
				{
					if (active) Wake(c);
					else if (c.m_Awoken && c is Behaviour b && b.enabled) Send(c, "OnDisable");
					if (!active && c is MonoBehaviour mb) StopCoroutines(mb, r => true);
				}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (s_Built != null || b.gameObject == null || !b.m_Awoken || !b.gameObject.activeInHierarchy) return;
			Send(b, b.enabled ? "OnEnable" : "OnDisable");
		}

		static IEnumerable<MonoBehaviour> LiveBehaviours() =>
			s_Objects.ToList().Where(go => !go.m_Destroyed && go.activeInHierarchy)
				.SelectMany(go => go.m_Components.OfType<MonoBehaviour>().ToList());

		static void SendToAll(string message, params object[] args) { foreach (MonoBehaviour mb in LiveBehaviours().ToList()) Send(mb, message, args); }

		/// <summary>Stand-in only: the application gains or loses focus.</summary>
		public static void SendFocus(bool focus) => SendToAll("OnApplicationFocus", focus);

		/// <summary>Stand-in only: the application ends.</summary>
		public static void SendQuit() => SendToAll("OnApplicationQuit");

		/// <summary>Stand-in only: the application is paused or resumed.</summary>
		public static void SendPause(bool pause) => SendToAll("OnApplicationPause", pause);

		#endregion

		#region Frames

		/// <summary>Stand-in only: background work (a WWW request) that the frames wait for.</summary>
		public static void TrackBackgroundWork(Task work) { lock (s_Background) s_Background.Add(work); }

		public static void Advance(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n; i++) Frame();
		}

		/// <summary>Stand-in only: objects woken since the last frame still wait for their Start call.</summary>
		public static bool StartPending => Unstarted().Any();

		static IEnumerable<MonoBehaviour> Unstarted() => LiveBehaviours().Where(m => m.m_Awoken && !m.m_Started && m.enabled);

		public static void Frame()
		{
			Task[] pending;
			lock (s_Background) { pending = s_Background.ToArray(); s_Background.Clear(); }
			// Before its clock moves, a frame waits up to 30 s on each tracked task and ignores
			// any task that fails; Unity's frames never wait for such work.
			foreach (Task t in pending) { try { t.Wait(TimeSpan.FromSeconds(30)); } catch (Exception) { } }

			Time.unscaledDeltaTime = FrameTime;
			Time.deltaTime = FrameTime * Time.timeScale;
			s_Time += Time.deltaTime;
			Time.time = (float)s_Time;
			Time.unscaledTime += FrameTime;
			Time.frameCount++;
			Input.BeginFrame();

			foreach (MonoBehaviour mb in Unstarted().ToList())
			{
				if (mb.m_Destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
				mb.m_Started = true;
				Send(mb, "Start");
			}
			foreach (MonoBehaviour mb in LiveBehaviours().Where(m => m.m_Started).ToList())
				if (!mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "Update");

			RunInvokes();
			RunCoroutines();

			foreach (var d in s_Destroys.Where(d => d.at <= s_Time + 1e-6).ToList())
			{
				s_Destroys.Remove(d);
				DestroyNow(d.obj);
			}
			if (s_PendingLoad != null)
			{
				string name = s_PendingLoad;
				s_PendingLoad = null;
				LoadNow(name);
			}
		}

		/// <summary>Stand-in only: forgets every object, scene, timer and input, as a new start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects) { go.m_Destroyed = true; foreach (Component c in go.m_Components) c.m_Destroyed = true; }
			s_Objects.Clear(); s_Scenes.Clear(); s_Coroutines.Clear(); s_Invokes.Clear(); s_Destroys.Clear();
			lock (s_Background) s_Background.Clear();
			s_Built = null; s_PendingLoad = null; s_Time = 0; ActiveScene = default;
			Time.Reset();
			Input.Reset();
		}

		#endregion

		#region Invoke

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
			s_Invokes.Add(new InvokeEntry { owner = owner, method = method, at = s_Time + time, rate = rate });

		internal static void CancelInvokes(MonoBehaviour owner, string method)
		{
			foreach (InvokeEntry e in s_Invokes.Where(e => e.owner == (object)owner && (method == null || e.method == method)).ToList())
			{
				e.cancelled = true;
				s_Invokes.Remove(e);
			}
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method) =>
			s_Invokes.Any(e => e.owner == (object)owner && e.method == method);

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.Where(e => e.at <= s_Time + 1e-6).ToList())
			{
				if (e.cancelled) continue;
				if (e.owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
				if (e.rate > 0) e.at += e.rate; else s_Invokes.Remove(e);
				MethodInfo m = FindMethod(e.owner.GetType(), e.method);
				if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
				else Call(e.owner, m, null);
			}
		}

		#endregion

		#region Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (owner.gameObject != null && !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, routine = routine, methodName = routine.GetType().Name.Split('>')[0].TrimStart('<') };
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				Console.Error.WriteLine("[exception] coroutine " + c.methodName + ": " + e);
				more = false;
			}
			c.waitingFor = null; c.custom = null; c.resumeTime = -1f; c.resumeFrame = Time.frameCount + 1;
			if (!more) { c.done = true; return; }
			switch (c.routine.Current)
			{
				case WaitForSeconds w: c.resumeTime = (float)(s_Time + w.seconds); break;
				case Coroutine nested: c.waitingFor = nested; break;
				case CustomYieldInstruction custom: c.custom = custom; break;
				case IEnumerator nested: c.waitingFor = StartCoroutine(c.owner, nested); break;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitingFor != null) return c.waitingFor.done;
			if (c.custom != null) return !c.custom.keepWaiting;
			if (c.resumeTime >= 0) return s_Time + 1e-6 >= c.resumeTime;
			return Time.frameCount >= c.resumeFrame;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in s_Coroutines.ToList())
				if (!c.done && Ready(c)) Step(c);
			s_Coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in s_Coroutines.Where(c => c.owner == (object)owner && which(c))) c.done = true;
		}

		#endregion

		#region Destroy

		internal static void QueueDestroy(Object obj, float t) => s_Destroys.Add((obj, s_Time + t));

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed) return;
			if (obj is GameObject go)
			{
				List<GameObject> all = go.SelfAndDescendants(true).ToList();
				foreach (GameObject d in all)
					foreach (Component c in d.m_Components.ToList()) Retire(c, d.activeInHierarchy);
				foreach (GameObject d in all) { d.m_Destroyed = true; s_Objects.Remove(d); }
				go.transform.AttachTo(null);
			}
			else if (obj is Component c && !(c is Transform))
			{
				Retire(c, c.gameObject.activeInHierarchy);
				c.gameObject.m_Components.Remove(c);
			}
			else if (!(obj is Transform)) obj.m_Destroyed = true;
		}

		static void Retire(Component c, bool active)
		{
			if (c.m_Awoken && active && c is Behaviour b && b.enabled) Send(c, "OnDisable");
			if (c.m_Awoken) Send(c, "OnDestroy");
			c.m_Destroyed = true;
			if (c is MonoBehaviour mb) { StopCoroutines(mb, r => true); CancelInvokes(mb, null); }
		}

		#endregion
	}
}
