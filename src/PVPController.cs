/*
 * Runs one PVP round as two queues of Ghost actions. BattleReady always sets the player's turn and
 * interleaves up to six secondary actions from each side, player first. BattleAction is also
 * handed to each side's PVPAction as a callback. Each BattleAction call runs the next primary
 * action if there is one, otherwise the next secondary one, and fires WhenRoundOver once both
 * queues are empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

// PVP Battle Controller
public class PVPController : HxSingleMono<PVPController>
{
    public enum TURN : int
    {
        NONE,
        Player,
        Enemy,
    }

    public TURN turn;
    public Ghost CurrentGhost;

    public List<Ghost> SkillQueue = new List<Ghost>();
	public List<Ghost> AttackQueue = new List<Ghost>();
    public List<Monster> Present = new List<Monster>();
	public List<Ghost> SecondryAction = new List<Ghost>();
    public List<Ghost> PrimaryAction = new List<Ghost>();

    public Evn WhenRoundOver = new Evn();

    public void Online()
    {

    }

    public void WaitForCheckResult()
    {
        PrimaryAction.Clear();
        SecondryAction.Clear();
    }
    
    public void BattleReady()
    {
        turn = TURN.Player;
        switch (turn)
        {
            case TURN.Player:
                BattleSecondryAction(HxSingleMono<BattleArea>.Ins.PLAYER.PVPAction(new Evn.Call(BattleAction)), HxSingleMono<BattleArea>.Ins.ENEMY.PVPAction(new Evn.Call(BattleAction)));
                break;
            case TURN.Enemy:
                BattleSecondryAction(HxSingleMono<BattleArea>.Ins.ENEMY.PVPAction(new Evn.Call(BattleAction)), HxSingleMono<BattleArea>.Ins.PLAYER.PVPAction(new Evn.Call(BattleAction)));
                break;
        }
    }

	void BattleSecondryAction(List<Ghost> self, List<Ghost> other)
	{
		// Alternates sides by index, so with 2 player and 4 enemy ghosts the order is P0, E0, P1,
		// E1, E2, E3; entries past the sixth on either side are ignored.
		for(int i = 0; i < 6; i++)
		{
			if(i < self.Count)
			{
				SecondryAction.Add(self[i]);
			}
			if(i < other.Count)
			{
				SecondryAction.Add(other[i]);
			}
		}
	}

    public void BattleAction()
    {
        if (PrimaryAction.Count > 0)
        {
            PrimaryGo();
        }
        else
        {
            SecondryGo();
        }
    }

    void PrimaryGo() // Go Skill and Attack
    {
        if (PrimaryAction.Count > 0)
        {
			CurrentGhost = PrimaryAction[0];
			PrimaryAction.RemoveAt(0);
			CurrentGhost.AbilityProcess();
        }
    }

    void SecondryGo() // Buff Reduce HP And X
    {
        if (SecondryAction.Count > 0)
        {
			CurrentGhost = SecondryAction[0];
			SecondryAction.RemoveAt(0);
			CurrentGhost.SecondaryProgress();
		}
		else
		{
            WhenRoundOver.Go();
        }
    }
}
