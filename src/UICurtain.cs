/*
 * Full-screen fade curtain. Open tints MyCurtain with the colour for the given Type and replays
 * the Alphaer fade over one second.
 */
using UnityEngine;

public class UICurtain : HxSingleMono<UICurtain>
{
    public enum Type
    {
        Black,
        White
    }

    public UITexture MyCurtain;
    public TweenAlpha Alphaer;
    public GameObject Glass;
    public Color[] BaseColor;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Open(Type type)
    {
        // BaseColor is indexed by the enum value, so it needs Black's colour at 0 and White's at
        // 1.
        MyCurtain.color = BaseColor[(int)type];
        Alphaer.duration = 1f;
        Alphaer.Reset();
        Alphaer.Play(true);


    }

    public void ShowGlass()
    {
    }

    public void HideGlass()
    {
    }
}
