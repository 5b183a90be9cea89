// Stand-in for the Unity engine's Time and Input: advanced and fed by UnityPlayer's frames.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float realtimeSinceStartup => unscaledTime;
		public static int frameCount { get; internal set; }

		internal static void Reset()
		{
			timeScale = 1f; deltaTime = unscaledDeltaTime = time = unscaledTime = 0f; frameCount = 0;
		}
	}

	public enum KeyCode { None = 0, Escape = 27, Return = 13, Space = 32 }

	public static class Input
	{
		/// <summary>One frame's worth of simulated input; the host queues them and each frame takes one.</summary>
		class InputFrame { public KeyCode key; public int mouseButton = -1; public bool mouseDown; public Vector3? mousePosition; }

		static readonly Queue<InputFrame> s_Queue = new Queue<InputFrame>();
		static InputFrame s_Current = new InputFrame();

		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 mousePosition { get; private set; }

		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && s_Current.key == key;
		public static bool GetMouseButtonDown(int button) => s_Current.mouseButton == button && s_Current.mouseDown;
		public static bool GetMouseButtonUp(int button) => s_Current.mouseButton == button && !s_Current.mouseDown;

		/// <summary>Stand-in only: the key is down for one coming frame.</summary>
		public static void QueueKeyDown(KeyCode key) => s_Queue.Enqueue(new InputFrame { key = key });

		/// <summary>Stand-in only: a mouse button goes down (or up) at the position in one coming frame.</summary>
		public static void QueueMouse(int button, bool down, Vector3 position) =>
			s_Queue.Enqueue(new InputFrame { mouseButton = button, mouseDown = down, mousePosition = position });

		public static bool HasQueuedInput => s_Queue.Count > 0;

		internal static void BeginFrame()
		{
			s_Current = s_Queue.Count > 0 ? s_Queue.Dequeue() : new InputFrame();
			if (s_Current.mousePosition.HasValue) mousePosition = s_Current.mousePosition.Value;
		}

		internal static void Reset() { s_Queue.Clear(); s_Current = new InputFrame(); mousePosition = Vector3.zero; }
	}
}
