using UnityEngine;

/// <summary>
/// Scrolls the UV offset of its texture's material from one value to another, as the NGUI tweeners do.
/// </summary>
public class TweenUV : UITweener
{
	public Vector2 from;
	public Vector2 to;
	public Vector2 offset;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		offset = from * (1f - factor) + to * factor;
		GetComponent<UITexture>().material.SetTextureOffset("_MainTex", offset);
	}
}
