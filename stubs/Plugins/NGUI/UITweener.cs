// Stand-in for NGUI's tweens: the factor runs from 0 to 1 over `duration` seconds of frame time while
// the tween is enabled; at the end (style Once) it disables itself and tells onFinished and
// eventReceiver.callWhenFinished.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	/// <summary>The easing NGUI puts on the factor; kept as state, since a tween's ends do not depend on it.</summary>
	public enum Method { Linear, BounceIn }
	public delegate void OnFinished(UITweener tween);

	public Style style;
	public Method method;
	public float duration = 1f;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float factor;
	bool forward = true;

	public float amountPerDelta { get { return duration > 0f ? 1f / duration : 1000f; } }

	void Update()
	{
		factor += (forward ? 1f : -1f) * amountPerDelta * Time.deltaTime;
		bool finished = style == Style.Once && (factor >= 1f || factor <= 0f);
		if (style == Style.Loop && factor > 1f) factor -= 1f;
		if (style == Style.PingPong && (factor > 1f || factor < 0f)) { forward = !forward; factor = Mathf.Clamp01(factor); }
		factor = Mathf.Clamp01(factor);
		OnUpdate(animationCurve.Evaluate(factor), finished);
		if (finished)
		{
			enabled = false;
			if (onFinished != null) onFinished(this);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void Reset() { factor = forward ? 0f : 1f; OnUpdate(animationCurve.Evaluate(factor), false); }

	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w == null) return;
		Color c = w.color;
		c.a = Mathf.Lerp(from, to, factor);
		w.color = c;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localScale = from * (1f - factor) + to * factor;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localPosition = from * (1f - factor) + to * factor;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.color = Color.Lerp(from, to, factor);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localEulerAngles = from * (1f - factor) + to * factor;
	}
}
