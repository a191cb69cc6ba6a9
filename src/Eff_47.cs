using UnityEngine;
using Bowhead.Actor;

// 嘲讽
public class Eff_47: Eff
{
    public Ghost EffFrom;
    bool Act;
    public Eff_47():base()
    {

    }
    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject go = HxSingleton<SkillSystem>.Ins.SearchEff("嘲讽效果");
            CurrentEffx = go.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }

    }

    public override bool CheckFunction()
    {
        // Present is not called here, so the visual plays only if it was set up earlier. Act forces
        // the target onto the caster's board ID once, so the backup keeps the original targets
        // that EffOver restores.
        if (CurrentEffx != null)
        {
            CurrentEffx.Explow();
        }
        if (Act == false)
        {
            to.BOARD.ChangeTargetID(EffFrom.BOARD.ID);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.BOARD.ResumeTargetID();
        CurrentEffx.Delete();
        return true;
    }

}
