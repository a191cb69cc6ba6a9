// Stand-in for Unity's legacy Animation: nothing is animated; it keeps its clips by name and which
// clip plays, and clips queued after it, so the game can ask what a model is doing.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0 }

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		/// <summary>Clip names this model has, set from its view.</summary>
		public string[] clips = new string[0];
		public string playing;
		public readonly List<string> queued = new List<string>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (GetClip(name) == null) return null;
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public AnimationClip GetClip(string name)
		{
			return System.Array.IndexOf(clips, name) >= 0 ? new AnimationClip { name = name } : null;
		}

		public bool Play() { return Play(clips.Length > 0 ? clips[0] : null); }

		public bool Play(string name)
		{
			queued.Clear();
			playing = name;
			return name != null;
		}

		public void Stop() { playing = null; queued.Clear(); }

		public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }

		public void CrossFadeQueued(string name, float fadeLength, QueueMode queue)
		{
			if (playing == null) Play(name);
			else queued.Add(name);
		}
	}
}
