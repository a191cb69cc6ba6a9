/*
 * When the effect ends, it resets the target's round actions to a basic attack: any SxAttack
 * ability is deleted and cleared, RoundAction is emptied, and one close or range attack is added
 * depending on the board style.
 */
using UnityEngine;
using Bowhead.Actor;

public class Eff_15: Eff
{
    bool IsAction;
    public Eff_15():base()
    {
    }
    public override void Present()
    {
        if (CurrentEffx == null)
        {
        }
    }

    public override bool CheckFunction()
    {
       // IsAction makes Present run on the first check only.
       if(IsAction == false)
       {
            Present();
            IsAction = true;
       }
        return true;
    }

    public override bool EffOver()
    {
        if (to.ABILITY.SxAttack != null)
        {
            to.ABILITY.SxAttack.Delete();
        }
        
        to.ABILITY.SxAttack = null;
        to.RoundAction.Clear();
        skDt attackDt = null;
        // Close style takes GetCloseAttack and Range takes GetRangeAttack; for any other style,
        // attackDt is still null when it is added.
        switch (to.BOARD.STYLE)
        {
            case BattleStyle.Close:
                attackDt = to.ABILITY.GetCloseAttack();
                break;
            case BattleStyle.Range:
                attackDt = to.ABILITY.GetRangeAttack();
                break;
        }
        to.RoundAction.Add(attackDt);
        return true;
    }
}
