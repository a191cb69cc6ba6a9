/*
 * Each click shows this object and replays its scale tween from the start.
 */
using UnityEngine;

public class GameUI_GameYouJian : GameUI
{
	public TweenScale scale;

	public void BeClick()
	{
		this.gameObject.SetActive (true);
		scale.Reset ();
		scale.Play (true);
	}
}
