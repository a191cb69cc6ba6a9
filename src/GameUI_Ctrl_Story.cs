/*
 * Plays an intro. LogoAppear shows the logo, a black overlay appears 0.3 s later, and 0.02 s after
 * that it turns white and its alpha tween plays. AllEffOver waits 1 s, then allows clicks, drops
 * the references and starts InitData.AllStartInitNew.
 */
using UnityEngine;

public class GameUI_Ctrl_Story : MonoBehaviour
{
    private void Start()
    {
        InitData.Instance.GetGUIDNew();
    }

    public void LogoAppear()
    {
        this.logo.gameObject.SetActive(true);
        // The steps are chained by method name through Invoke, so renaming a step method breaks
        // the chain without a compile error.
        base.Invoke("Shake_Blank", 0.3f);
    }

    public void AllEffOver()
    {
        base.Invoke("AllEffOverInvoke", 1f);
    }

    public void AllEffOverInvoke()
    {
        this.ifCanClick = true;
        // After Clear, logo, shake and shakeEff are null, so the display steps cannot run again.
        this.Clear();
        InitData.Instance.AllStartInitNew();
    }

    public void Shake_Blank()
    {
        this.shake.gameObject.SetActive(true);
        this.shake.color = new Color(0f, 0f, 0f, 1f);
        base.Invoke("Shake_White", 0.02f);
    }

    public void Shake_White()
    {
        this.shake.color = new Color(1f, 1f, 1f, 1f);
        this.shakeEff.enabled = true;
        this.shakeEff.Reset();
        this.shakeEff.Play(true);
    }

    public void Clear()
    {
        this.shakeEff = null;
        this.logo = null;
        this.shake = null;
    }

    public float logoAppearTime;

    public TweenAlpha shakeEff;

    public TweenScale logo;

    public UITexture shake;

    private bool ifCanClick;
}
