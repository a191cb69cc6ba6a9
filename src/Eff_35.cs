using UnityEngine;
using Bowhead.Actor;

// 破甲
public class Eff_35 : Eff 
{

    public int WreckLv;
    bool Act;

    public Eff_35():base()
    {
    
    }

    public override void Present()
    {
        if (CurrentEffx == null)
        {
            GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("状态削弱");
            CurrentEffx = goEff.GetComponent<Effx>();
            CurrentEffx.ActionOn(to.SHELL);
        }
    }

    public override bool CheckFunction()
    {
        Present();
        // Act applies the reduction only once, although CheckFunction runs every tick. EffOver
        // adds WreckLv back: 7 lowered by 2 to 5 returns to 7.
        if (Act == false)
        {
            to.WreckLv(to.Copy.wreckLevel - WreckLv);
            Act = true;
        }
        return true;
    }

    public override bool EffOver()
    {
        to.WreckLv(to.Copy.wreckLevel + WreckLv);
        return true;
    }
}
