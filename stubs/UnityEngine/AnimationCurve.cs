// Stand-in for Unity's AnimationCurve: keyframes joined by cubic Hermite segments, clamped at the ends.
using System;

namespace UnityEngine
{
	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;

		public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
		}
	}

	[Serializable]
	public class AnimationCurve
	{
		Keyframe[] keyframes;

		public AnimationCurve(params Keyframe[] keys)
		{
			keyframes = (Keyframe[])(keys ?? new Keyframe[0]).Clone();
			Array.Sort(keyframes, (a, b) => a.time.CompareTo(b.time));
		}

		public Keyframe[] keys { get { return (Keyframe[])keyframes.Clone(); } set { keyframes = (Keyframe[])value.Clone(); } }

		public float Evaluate(float t)
		{
			if (keyframes.Length == 0) return 0f;
			if (t <= keyframes[0].time) return keyframes[0].value;
			if (t >= keyframes[keyframes.Length - 1].time) return keyframes[keyframes.Length - 1].value;
			int i = 1;
			while (keyframes[i].time < t) i++;
			Keyframe a = keyframes[i - 1], b = keyframes[i];
			float dt = b.time - a.time;
			if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
			float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * a.outTangent * dt
				+ (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * b.inTangent * dt;
		}
	}
}
