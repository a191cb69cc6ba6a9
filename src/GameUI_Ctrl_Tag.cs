/*
 * AddTag scales the object from 1 to 1.2 using its TweenScale, and RemoveTag scales it from 1.2
 * back to 1. Each resets the tween before playing, so the tween starts from its new from value.
 * The object needs a TweenScale.
 */
using UnityEngine;

public class GameUI_Ctrl_Tag : MonoBehaviour {

    public UISprite bg;

    public GameTagType type;

    public void AddTag()
    {
        TweenScale tweenScale = this.gameObject.GetComponent<TweenScale>();
        tweenScale.from = new Vector3(1, 1, 1);
        tweenScale.to = new Vector3(1.2f, 1.2f, 1.2f);
        tweenScale.Reset();
        tweenScale.Play(true);
    }

    public void RemoveTag() 
    {
        TweenScale tweenScale = this.gameObject.GetComponent<TweenScale>();
        tweenScale.from = new Vector3(1.2f, 1.2f, 1.2f);
        tweenScale.to = new Vector3(1, 1, 1);
        tweenScale.Reset();
        tweenScale.Play(true);
    }
}
