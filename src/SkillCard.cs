/*
 * Displays one Energy as a pressable skill card driven by fade, position and scale tweens.
 * PresentEN binds the Energy both ways, pointing its SHELL back at this card, and refreshes the
 * view. A press goes to the ENPusher manager only when neither the Energy nor its ghost holds a
 * positive key. ShotDown, Clear and FireStart all end by clearing ENCurrent and refreshing, which
 * hides the card.
 */
using UnityEngine;

public class SkillCard : MonoBehaviour 
{
    public enum STATE : int
    {
        NONE,
        Pick,
    }

    public TweenAlpha MainRoot;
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
    public TweenAlpha AlphaTweener;
    public TweenPosition PutDown;
    public TweenScale FallDown; 
    public Color[] INK;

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
        // A positive key on either the Energy or its ghost blocks the press; releases are ignored
        // as well, so only a press-down reaches FireReady.
        if (ENCurrent.Key > 0)
        {
            return;
        }
        if (ENCurrent.GHOST.SkillKey > 0)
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
        en.SHELL = this;
        RefrashData();
        Show();
    }

    public void RefrashData()
    {
        if (ENCurrent != null)
        {
            Texture petIcon = HxSingleton<HxIO>.Ins.LoadPetIcon(ENCurrent.PetIconStr);
            Texture skillIcon = HxSingleton<HxIO>.Ins.LoadSkill(ENCurrent.SkillIconStr);
            Texture qualityIcon = HxSingleton<HxIO>.Ins.LoadQualityIcon(ENCurrent.PetIconStr);
            SkillName.text = ENCurrent.Name;
            // Quality is treated as 1-based, so quality 1 reads INK[0], and INK needs an entry for
            // the highest quality.
            PropertyICON.color = INK[((int)ENCurrent.Quality) - 1];
            SkillICON.MainTexture(qualityIcon, skillIcon);
            PetICON.mainTexture = petIcon;
            Show();
        }
        else
        {
            Hide();
        }
    }

    public void ShotDown()
    {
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

    public void FireReady()
    {
        Manager.Check(this);
    }

    public void FireStart()
    {
        ENSendOut = ENCurrent;
        // ENSendOut keeps the fired Energy after ENCurrent is cleared below.
        ENCurrent.isPresent = false;
        HxSingleton<ENCardManager>.Ins.EnergyUnPresent(ENSendOut);
        if (this.audio != null)
        {
            this.audio.Play();
        }
        ENCurrent = null;
        RefrashData();
    }

    public void Hide()
    {
        CloseCover();
        MainRoot.Play(false);
        PutDown.Play(false);
        FallDown.Play(false);
    }

    public void Show()
    {
        CloseCover();
        MainRoot.Play(true);
        PutDown.Play(true);
        FallDown.Play(true);
    }

    public void Link(Vector3 targetAngle, Transform anchor)
    {
        Linker.RollTo(targetAngle, anchor);
    }

    public void Delete()
    {
        this.Hide();
        // Hide starts the fade-out tweens, and the object is destroyed one second later, which
        // gives them time to play.
        GameObject.Destroy(this.gameObject, 1f);
    }

    void OnDestroy()
    {
        PropertyICON.mainTexture = null;
        PetICON.mainTexture = null;
    }

    public void CloseCover()
    {
        if (ENCurrent == null)
        {
            return;
        }
        // A positive ghost skill key leaves the cover as it is, so a covered card stays covered
        // while its ghost is locked.
        if (ENCurrent.GHOST.SkillKey > 0)
        {
            return;
        }
        COVER.Play(false);
    }

    public void OpenCover()
    {
        COVER.Play(true);
    }
}
