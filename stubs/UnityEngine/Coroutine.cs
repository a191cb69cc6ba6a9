// Stand-in for Unity's coroutine types: what a coroutine may yield and how long it waits.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
		// True while a coroutine that yielded this must keep waiting.
		internal virtual bool KeepWaiting(float since) { return false; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object waitFor;
		float since;
		int frame;

		internal override bool KeepWaiting(float started) { return !done; }

		internal void Wait(object yielded)
		{
			waitFor = yielded;
			since = Time.time;
			frame = Time.frameCount;
		}

		// A plain yield (null, 0, true) waits one frame; instructions wait as they say.
		internal bool Waiting()
		{
			if (Time.frameCount <= frame) return true;
			return waitFor is YieldInstruction instruction && instruction.KeepWaiting(since);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }

		internal override bool KeepWaiting(float since) { return Time.time < since + seconds - 0.0001f; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone;
		public float progress;

		internal override bool KeepWaiting(float since) { return !isDone; }
	}
}
