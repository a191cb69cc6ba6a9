/*
 * Plays the cut-in for a player skill and then runs it, using the same EchoSystem queue as
 * EnemyImpaction. For ABILITY skills, UsingSkill queues the flash, the start effect, the cut-in, a
 * BeforeLaunchSkill step and finally ShowOver. ShowOver also moves the camera and can focus the
 * player's battle area on the caster before it calls Run.
 */
using UnityEngine;


public class PlayerImpaction : MonoBehaviour
{
    public GameObject TRoot;
    public UITexture PetICON;
    public UITexture SkillName;

    public TweenColor[] ColorTweener;
    public TweenPosition[] PositionTweener;
    public TweenScale[] ScaleTweener;
    public TweenUV[] UVTweener;

    public AudioSource Source;

    public Ghost NowCaster = null;
    public skDt NowSkDt = null;

    public Evn WhenActionCall = new Evn();

    public Evn WhenOverCall = new Evn();

    public Echo EchoSystem = new Echo(Echo.THREAD.Single);

    /// <summary>
    /// Raised by the queued BeforeLaunchSkill step, which comes after SkillShow and before
    /// ShowOver.
    /// </summary>
    public Evn BeforeUsingAbility = new Evn();

    public float ShowDelay=1.0f;

    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        EchoSystem.Read();
	}

    void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// 向表现层发出动作指令
    /// </summary>
    /// <param name="Caster">发动者</param>
    /// <param name="SkDt">技能数据</param>
    public void UsingSkill(Ghost Caster, skDt SkDt)
    {
        // The queued steps read these fields later, so a new call made before they are read
        // replaces the caster and skill they use.
        NowCaster = Caster;

        NowSkDt = SkDt;

        // Only ABILITY skills get the cut-in and delay; other types run at once.
        if (NowSkDt.CurrentSK.type == sk.TYPE.ABILITY)
        {
            EchoSystem.Add(new Echo.Msg(Action), new float[] { 0f });

            EchoSystem.Add(new Echo.Msg(LaunchEnergy), new float[] { 0f });

            EchoSystem.Add(new Echo.Msg(SkillShow), new float[] { 0f });

            EchoSystem.Add(new Echo.Msg(BeforeLaunchSkill), new float[] { 0f });

            // ShowOver is queued with ShowDelay, while every earlier step is queued with 0.
            EchoSystem.Add(new Echo.Msg(ShowOver), new float[] { ShowDelay });

        }
        else
        {
            NowSkDt.Run();
        }
    }

    /// <summary>
    /// 全屏特效
    /// </summary>
    void Action()
    {
        SkillImpaction.Ins.FLASH.StartLaunch(UIProjecter.Ins.Calculate(NowCaster.SHELL.CHARFRAME.HeadUp));
    }

    void LaunchEnergy()
    {
        var startEffect = HxIO.Ins.LoadSkillStart(NowCaster.Copy.nature + "_Start");
        // The effect stays inactive while it is reparented and moved to StepAnchor, so it is
        // enabled already at the anchor.
        startEffect.SetActive(false);
        startEffect.transform.parent = NowCaster.SHELL.CHARFRAME.StepAnchor;
        startEffect.transform.position = NowCaster.SHELL.CHARFRAME.StepAnchor.position;
        startEffect.SetActive(true);
    }

    public void SkillShow()
    {
        if (Source != null)
        {
            Source.Play();
        }

        //头像准备
        PetICON.mainTexture = HxIO.Ins.LoadPetIcon(NowCaster.Base.icon);
        PetICON.MakePixelPerfect();

        //技能名字
        if (NowSkDt.SC != null)
        {
            SkillName.mainTexture = HxIO.Ins.LoadSkillName(NowSkDt.SC.icon + "_WZ");
        }
        SkillName.MakePixelPerfect();

        TRoot.SetActive(true);

        // Reset followed by Play(true) restarts each tween from its start on every cut-in.
        for (int i = 0; i < ColorTweener.Length; i++)
        {
            ColorTweener[i].Reset();
            ColorTweener[i].Play(true);
        }

        for (int i = 0; i < PositionTweener.Length; i++)
        {
            PositionTweener[i].Reset();
            PositionTweener[i].Play(true);
        }

        for (int i = 0; i < ScaleTweener.Length; i++)
        {
            ScaleTweener[i].Reset();
            ScaleTweener[i].Play(true);
        }

        for (int i = 0; i < UVTweener.Length; i++)
        {
            UVTweener[i].Reset();
            UVTweener[i].Play(true);
        }
    }

    void BeforeLaunchSkill()
    {
        BeforeUsingAbility.Go();
    }

    void ShowOver()
    {
        // Camera work comes before Run. BattleArea focuses on the caster only while
        // Camera3D.Ins.UseFocuse is true.
        Camera3D.Ins.CloseFocus(NowCaster.SHELL.CHARFRAME.StepAnchor.position,NowCaster.TargetArea.transform);

        if (Camera3D.Ins.UseFocuse)
        {
            BattleArea.Ins.PLAYER.FocusMember(NowCaster);
        }

        NowSkDt.Run();
    }

    void Clear()
    {
        // Detaches both widget textures, so the widgets no longer hold the loaded assets.
        PetICON.mainTexture = null;
        SkillName.mainTexture = null;
    }

    void Over()
    {
        WhenOverCall.Go();

        TRoot.SetActive(false);
    }
}
