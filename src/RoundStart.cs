/*
 * Wave banner. Open shows the next wave texture, plays the banner's tweens in, and queues Close
 * and ReportOver on an Echo that LateUpdate reads each frame, so the banner fades out and hides
 * without further calls. The G and B keys open and fade it by hand.
 */
using UnityEngine;

public class RoundStart : HxSingleMono<RoundStart>
{
    int Count;
    public GameObject TRoot;
    public UITexture WAVE;
    public Texture[] Tex;
    public TweenColor[] ColorTweener;
    public TweenPosition[] PositionTweener;
    public TweenScale[] ScaleTweener;

    Echo EchoSystem = new Echo(Echo.THREAD.Single);
    Evn WhenOverCall = new Evn();
    private float mTime = 2f;
    public Ticker Timer = new Ticker();
    float Value = 1.0f;

    void Start()
    {
    }


    void LateUpdate()
    {
        EchoSystem.Read();

        // For Debug..You can ignore this..
        if (Input.GetKeyDown(KeyCode.G))
        {
            Open();
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            Close();
        }

    }

    void CheckWave()
    {

        // Count cycles through Tex in order: with three textures, Open shows 0, 1, 2, then 0
        // again. An empty Tex makes Tex[0] throw.
        if (Count >= Tex.Length)
        {
            Count = 0;
        }
        WAVE.mainTexture = Tex[Count];
        Count ++;
    }

    public void Open()
    {
        CheckWave();

        TRoot.SetActive(true);
        // Echo counts each delay from the call before it: Close (fade out) runs at 1.5 s and
        // ReportOver (hide the root) 1 s after it, once the fade-out has played.
        EchoSystem.Add(Close , 1.5f);
        EchoSystem.Add(ReportOver , 1f);

       // Color tweens are not reset, so after Close has played them in reverse this plays them
       // forward again.
       for (int i = 0; i < ColorTweener.Length; ++i)
       {
           ColorTweener[i].Play(true);
       }
       for (int i = 0; i < PositionTweener.Length; i++)
       {
           // Position and scale tweens are reset first so each wave replays them from the start.
           PositionTweener[i].Reset();
           PositionTweener[i].Play(true);
       }
       for (int i = 0; i < ScaleTweener.Length; i++)
       {
           ScaleTweener[i].Reset();
           ScaleTweener[i].Play(true);
       }
    }

    void Close()
    {
        // Close only plays the colour tweens in reverse; TRoot stays active until ReportOver.
        for (int i = 0; i < ColorTweener.Length; ++i)
        {
            ColorTweener[i].Play(false);
        }
    }

    void ReportOver()
    {
        TRoot.SetActive(false);
    }

}
