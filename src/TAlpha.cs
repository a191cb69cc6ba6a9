/*
 * Holds settings for an alpha fade, namely duration, start and end alpha and a curve, and on Start
 * caches the UITexture found on this object or its children.
 */
using UnityEngine;

public class TAlpha : MonoBehaviour {

	private UITexture MainTexture;

	public float Dur = 1f;

	public float From = 1f;							// 起始Alpha.
	public float To = 1f;							// 结束Alpha.
	public AnimationCurve Curve;

	private float mtime = 0f;
	private float timeDir = 1f;
	
	void Start () {
		MainTexture = gameObject.GetComponentInChildren<UITexture>();
	}

	void LateUpdate () {

	}
	
	public void Play(bool mode) {
	}
}
