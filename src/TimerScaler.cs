/*
 * Battle speed switch. LV, from 0 to MaxLv, is stored in PlayerPrefs under "TimerScaler", and
 * Update rewrites Time.timeScale every frame as LV × AddScale + BaseScale, so a direct timeScale
 * write lasts only until the next Update. OnPress cycles LV for players at level 8 or higher. Stop
 * and Recovery pause and restore the speed through BaseScale.
 */
using UnityEngine;

public class TimerScaler : HxSingleMono<TimerScaler>
{
    public UITexture ICON;
    public UILabel lb;
    public Texture[] Tex;

    private int MaxLv = 1;
    private int LV;
    private float FrameCount = 60;
    private float StartTime;
    private float EndTime;
    private float BeforeSpan;

    public float BaseScale = 1f;
    public float AddScale = 0.5f;

    // Use this for initialization
    void Start()
    {
        // Only levels above 8 load the saved speed here, while OnPress already allows level 8.
        if (GamePlayer.Instance.data.playerLevel > 8)
        {
            Online();
        }
    }

    public void FirstOnline()
    {
        PlayerPrefs.SetInt("TimerScaler", 0);
        LV = 0;
        ChangeICON(LV);
    }

    public void Online()
    {
        // A missing key reads as 0 and is then written, so the key exists afterwards; saved values
        // above MaxLv are clamped to 1.
        LV = PlayerPrefs.GetInt("TimerScaler");
        if (LV == 0)
        {
            PlayerPrefs.SetInt("TimerScaler", LV);
        }
        if (LV >= MaxLv)
        {
            LV = MaxLv;
        }
        ChangeICON(LV);

    }

    // Update is called once per frame
    void Update()
    {
        // With LV 1, AddScale 0.5 and BaseScale 1 this gives 1.5; after Stop, LV 0 and BaseScale 0
        // give 0 until Recovery.
        Time.timeScale = LV * AddScale + BaseScale;
        
    }
    /// <summary>
    /// 計算每幀執行時間
    /// </summary>
    void ScaleBalance()
    {
        // Span is the time between successive calls; the first call measures from level load,
        // since EndTime starts at 0.
        StartTime = Time.timeSinceLevelLoad;
        float Span = StartTime - EndTime;
        BeforeSpan = Span;
        if (lb != null)
        {
            lb.text = Span.ToString();
        }
        EndTime = StartTime;
    }

    public void OnPress(bool Pressed)
    {
        if (Pressed)
        {
            if (GamePlayer.Instance.data.playerLevel < 8)
            {
                HxSingleMono<MessageBox>.Ins.Show("戰鬥加速[ff0000]Lv8[-]開啟.");
                return;
            }
            // With MaxLv 1, presses cycle LV through 0, 1, 0, saving each value.
            LV++;
            if (LV > MaxLv)
            {
                LV = 0;
            }
            PlayerPrefs.SetInt("TimerScaler", LV);
            ChangeICON(LV);

        }
    }

    void ChangeICON(int level)
    {
        // Tex needs an entry for every level from 0 to MaxLv, so two entries when MaxLv is 1.
        ICON.mainTexture = Tex[level];
    }

    public void Stop()
    {
        LV = 0;
        BaseScale = 0.0f;
    }
    public void Recovery()
    {        
        LV = PlayerPrefs.GetInt("TimerScaler");
        BaseScale = 1f;
        Debug.Log("LV." + PlayerPrefs.GetInt("TimerScaler"));
    }

    public void Normal()
    {
        // The timeScale of 1 set here holds only for this frame; the next Update gives 1 × 0.5 +
        // BaseScale, which is 1.5 by default.
        LV = 1;
        Time.timeScale = 1;
    }

    public void Clear()
    {
        // Update then keeps timeScale at BaseScale.
        LV = 0;
        Time.timeScale = 1;
    }

    public void OnDestroy()
    {
        // Time.timeScale is global and outlives this object, so it is set back to 1.
        Time.timeScale = 1;
    }
}
