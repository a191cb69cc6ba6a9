/*
 * Shows one queued Energy as an icon card that SmoothMove slides to TargetPos, plus a ready circle
 * effect spawned under the step anchor of the Energy's ghost.
 */
using UnityEngine;

public class UseCard : MonoBehaviour 
{
    public Vector3 TargetPos = Vector3.zero;
    public LayerIcon ICON;
    public SmoothMove Mover;
    GameObject Circle;
    Energy CurrentEN;

    public void PresentEN(Energy en)
    {
        CurrentEN = en;
        Texture skillIcon = HxSingleton<HxIO>.Ins.LoadSkill(CurrentEN.SkillIconStr);
        Texture qualityIcon = HxSingleton<HxIO>.Ins.LoadQualityIcon(CurrentEN.PetIconStr);
        ICON.MainTexture(qualityIcon, skillIcon);
        AddCircle();
    }

    void AddCircle()
    {
        // The circle is created once per card, from a prefab named after the ghost's nature
        // followed by "_Ready", and Delete destroys it along with the card.
        if (Circle == null)
        {
            Circle = HxSingleton<HxIO>.Ins.LoadSkillReady(CurrentEN.GHOST.Base.nature + "_Ready");
            Circle.transform.parent = CurrentEN.GHOST.SHELL.CHARFRAME.StepAnchor;
            Circle.transform.position = CurrentEN.GHOST.SHELL.CHARFRAME.StepAnchor.position;
        }
    }

    public void PushTo(Vector3 Pos)
    {
        TargetPos = Pos;
        Mover.Launch(TargetPos);
    }

    public void Delete()
    {
        if (Circle != null)
        {
            Destroy(Circle);
        }
        Destroy(this.gameObject);
    }
}
