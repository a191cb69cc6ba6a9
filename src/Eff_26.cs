/*
 * Blink effect: each check attaches the blink visual to the target and asks its shell to move to a
 * board, with ChangeOK as the completion callback that logs.
 */
using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 闪现
/// </summary>
public class Eff_26 : Eff 
{

    public BattleBoard ChangeBoard;

    public Eff_26()
        : base()
    {
    
    }

    public override void Present()
    {
        // There is no null check here, so each call looks up and attaches a fresh visual.
        GameObject goEff = HxSingleton<SkillSystem>.Ins.SearchEff("闪现");
        CurrentEffx = goEff.GetComponent<Effx>();
        CurrentEffx.ActionOn(to.SHELL);
    }

    public override bool CheckFunction()
    {

        Present();
        to.SHELL.MoveToBoard(new Evn.Call(ChangeOK));
        return true;
    }

    void ChangeOK()
    {
        Debug.Log("ChangeOK");
    }



}
