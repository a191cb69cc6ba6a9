using UnityEngine;

/// <summary>
/// One move of a BodyFrame: From to To over Duration along CURVE.
/// </summary>
[System.Serializable]
public class xCurve
{
	public Vector3 From;
	public Vector3 To;
	public float Duration = 1f;
	public AnimationCurve CURVE = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
}
