// Stand-in for NGUI 2's tweeners: a factor runs 0..1 over duration (eased by animationCurve),
// forward or back, and each tweener sets its value from it.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	public float duration = 1f;
	float mFactor;
	float mAmountPerDelta = 1f;

	void Update()
	{
		mFactor += mAmountPerDelta * Time.deltaTime / (duration > 0f ? duration : 0.0001f);
		if (mFactor >= 1f || mFactor <= 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			enabled = false;
		}
		OnUpdate(animationCurve.Evaluate(mFactor));
	}

	public void Play(bool forward)
	{
		mAmountPerDelta = forward ? 1f : -1f;
		enabled = true;
	}

	public void Reset()
	{
		mFactor = mAmountPerDelta < 0f ? 1f : 0f;
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor) { transform.localPosition = from * (1f - factor) + to * factor; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor) { transform.localScale = from * (1f - factor) + to * factor; }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.color = Color.Lerp(from, to, factor);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.color.a = Mathf.Lerp(from, to, factor);
	}
}
