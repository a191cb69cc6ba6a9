/*
 * Shows one Energy as a card. PresentEN stores the energy in ENCurrent and calls RefrashData.
 * RefrashData loads the pet, skill and quality textures through HxIO and fills the label and
 * icons, or hides the card when ENCurrent is null. Show and Hide play the PutDown and FallDown
 * tweens forward or in reverse. ShotDown and FireStart both hand the energy back through
 * ENCardManager.EnergyUnPresent and then clear the card.
 */
using UnityEngine;

public class ENCard : MonoBehaviour 
{
    public UIPanel ColorRoot;

    public Vector3 TargetPos;

    public ENPusher Manager;
    public UILabel SkillName;
    public UITexture PropertyICON;
    public UITexture PetICON;
    public LayerIcon SkillICON;
    public TweenAlpha COVER;

    public Energy ENCurrent;
    public Energy ENSendOut;
    public CircleLink Linker;

    public TweenPosition PutDown;
    public TweenScale FallDown;
    
    public Color[] INK;

    public enum STATE
    {
        NONE = 0,
        Pick = 1,
    }

    void Start()
    {

    }

    void Update()
    {
    }

    public void OnPress(bool Pressed)
    {
        if (ENCurrent == null)
        {
            return;
        }

        // A press is ignored while the energy's Key or its ghost's SkillKey is positive.
        if (ENCurrent.Key > 0)
        {
            return;
        }

        if(ENCurrent.GHOST.SkillKey > 0)
        {
            return;
        }

        if (Pressed)
        {
            FireReady();
        }
    }

    public void PresentEN(Energy en)
    {
        ENCurrent = en;
        RefrashData();

        Show();       
    }

    //数据刷新
    public void RefrashData()
    {
        if (ENCurrent != null)
        {
            Texture PetTX = HxSingleton<HxIO>.Ins.LoadPetIcon(ENCurrent.PetIconStr);
            Texture SkillTX = HxSingleton<HxIO>.Ins.LoadSkill(ENCurrent.SkillIconStr);
            Texture QualityTX = HxSingleton<HxIO>.Ins.LoadQualityIcon(ENCurrent.PetIconStr);
            SkillName.text = ENCurrent.Name;
            // INK is indexed by Quality - 1, so Quality 1 uses INK[0]. Quality must be between 1
            // and INK.Length.
            PropertyICON.color = INK[(int)ENCurrent.Quality - 1];
            // SkillICON receives two textures, quality first and then the skill icon.
            SkillICON.MainTexture(new Texture[] { QualityTX, SkillTX });
            PetICON.mainTexture = PetTX;
            Show();
        }
        else
        {
            Hide();
        }

    }

    public void ShotDown()
    {
        // The energy goes back to the manager's pool first. With ENCurrent null, RefrashData
        // already hides the card, and Hide then runs a second time.
        HxSingleton<ENCardManager>.Ins.EnergyUnPresent(ENCurrent);
        ENCurrent = null;
        RefrashData();
        Hide();
    }

    public void Clear()
    {
        ENCurrent = null;
        RefrashData();
    }

    //开火准备
    public void FireReady()
    {       
    }
    //开火
    public void FireStart()
    {
        // ENSendOut keeps a reference to the fired energy after ENCurrent is cleared below.
        ENSendOut = ENCurrent;
        ENCurrent.isPresent = false;

        HxSingleton<ENCardManager>.Ins.EnergyUnPresent(ENSendOut);

        // audio is the component's AudioSource property, so a sound plays only when an AudioSource
        // is attached.
        if (audio != null)
        {
            audio.Play();
        }

        ENCurrent = null;
        RefrashData();
    }

    public void Hide()
    {
        CloseCover();
        
        // Play(false) runs both tweens in reverse, while Show uses Play(true) to run them forward.
        PutDown.Play(false);
        FallDown.Play(false);
    }

    public void Show()
    {
        CloseCover();
        PutDown.Play(true);
        FallDown.Play(true);
    }

    public void Link(Vector3 targetAngle, Transform anchor)
    {
        Linker.RollTo(targetAngle, anchor);
    }

    public void Delete()
    {
        Hide();
        // Hide starts the reverse tweens, and destroying the object one second later leaves them
        // time to play.
        Destroy(gameObject, 1);
    }

    private void OnDestroy()
    {
    }

    public void CloseCover()
    {
        // The cover is closed only when an energy is shown and its ghost's SkillKey is zero or
        // less; otherwise it keeps its current state.
        if (ENCurrent != null)
        {
            if (ENCurrent.GHOST.SkillKey <= 0)
            {
                COVER.Play(false);
            }
        }
    }

    public void OpenCover()
    {
        COVER.Play(true);
    }
}
