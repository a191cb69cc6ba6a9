/*
 * Plays the cut-in shown when an enemy uses a skill, and then runs that skill. UsingSkill stores
 * the caster and the skill data. For ABILITY skills it queues four steps on EchoSystem, which
 * Update polls every frame: Action fires the shared flash, LaunchEnergy places a start effect at
 * the caster's StepAnchor, SkillShow fills the icon and skill-name textures and replays every
 * tween, and ShowOver calls Run.
 */
using UnityEngine;


public class EnemyImpaction : MonoBehaviour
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
    /// This float is queued with ShowOver in UsingSkill. The other three steps are queued with 0.
    /// </summary>
    public float ShowDelay = 1.0f;


    // Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Polled every frame, so the steps queued by UsingSkill are only read while this component
        // is enabled and Update runs.
        EchoSystem.Read();
	}

    void OnDestroy()
    {
        // The textures are detached from the widgets before UnloadUnusedAssets, so the loaded icon
        // and skill-name textures are no longer referenced there.
        PetICON.mainTexture = null;
        SkillName.mainTexture = null;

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
        // The queued steps read the caster and skill from these fields later. A second UsingSkill
        // call made before they are read replaces both values.
        NowCaster = Caster;

        NowSkDt = SkDt;

        // Only ABILITY skills get the cut-in; any other skill type runs at once with no delay.
        if (NowSkDt.CurrentSK.type == sk.TYPE.ABILITY)
        {
            EchoSystem.Add(new Echo.Msg(Action), new float[] { 0f });

            EchoSystem.Add(new Echo.Msg(LaunchEnergy), new float[] { 0f });

            EchoSystem.Add(new Echo.Msg(SkillShow), new float[] { 0f });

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
        // The effect stays inactive while it is reparented under StepAnchor and moved onto it, so
        // it is enabled already at the anchor rather than where it was loaded.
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
        PetICON.mainTexture = null;//一定要先清空！
        PetICON.mainTexture = HxIO.Ins.LoadPetIcon(NowCaster.Base.icon);
        // Resizes the widget to the native size of the texture just loaded.
        PetICON.MakePixelPerfect();

        //技能名字
        SkillName.mainTexture = null;
        SkillName.mainTexture = HxIO.Ins.LoadSkillName(NowSkDt.SC.icon + "_WZ");
        SkillName.MakePixelPerfect();

        TRoot.SetActive(true);

        // Each tween is reset to its start and played forward, so the cut-in replays from the
        // beginning on every skill, even if a previous run was left midway.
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

    /// <summary>
    /// 盛大出场后开始技能表现
    /// </summary>
    void ShowOver()
    {
        // Final queued step: Run starts the actual skill only after the flash, effect and cut-in
        // steps have been read from the queue.
        NowSkDt.Run();
    }

    void Over()
    {
        WhenOverCall.Go();

        TRoot.SetActive(false);
    }
}
