// Stand-in for the Unity engine's coroutine and yield types; UnityPlayer steps the coroutines each frame.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		readonly float m_Until;
		public WaitForSecondsRealtime(float time) { m_Until = Time.unscaledTime + time; }
		public override bool keepWaiting => Time.unscaledTime < m_Until;
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		// What the coroutine waits on: a frame number, a scaled time, another coroutine or a custom instruction.
		internal int resumeFrame;
		internal float resumeTime = -1f;
		internal Coroutine waitingFor;
		internal CustomYieldInstruction custom;
	}
}
