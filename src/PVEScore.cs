/*
 * Rates a battle from one to three stars by how many player members were lost. StartScore records
 * the starting count. MakeScore counts survivors, picks the rating, shows it by playing the star
 * scale tweens forward or in reverse, and stores it for FinalScore. Start and MaxScore show three
 * stars.
 */
using UnityEngine;

public class PVEScore : HxSingleMono<PVEScore>
{

    public TweenScale[] ScaleTweener;

    int BeginCount;
    float BeginHP;
    int FinalCount;
    float FinalHP;
    int Star = 3;


	public void Start()
    {
        CheckThreeStar();
    }

    public void MaxScore()
    {
        CheckThreeStar();
        Star = 3;
    }


    public void StartScore()
    {
        // HP totals are summed here and in MakeScore, but only the member counts decide the
        // rating.
        BeginCount = 0;
        BeginHP = 0;
        for (int i = 0; i < HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER.Count; ++i)
        {
            if (HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i] != null)
            {
                BeginCount++;
                BeginHP += HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i].Base.hp;
            }
            else
            {
                continue;
            }
        }

    }

    public int MakeScore()
    {
        FinalCount = 0;
        FinalHP = 0;
        for (int i = 0; i < HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER.Count; ++i)
        {
            if (HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i] != null && HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i].Alive)
            {
                FinalCount++;
                FinalHP += HxSingleton<BattleMonster>.Ins.PLAYER.MEMBER[i].Copy.hp;
            }
            else
            {
                continue;
            }
        }

        // Stars come from BeginCount minus FinalCount: 0 lost gives 3, 1 gives 2, and anything
        // else gives 1. Starting with 4 and ending with 2 gives 1 star. If StartScore never ran
        // but members survive, the difference is negative and the rating is also 1.
        if (BeginCount - FinalCount == 0)
        {
            //三星
            CheckThreeStar();
            Star = 3;
            return 3;
        }
        else if (BeginCount - FinalCount == 1)
        {
            //二星
            CheckTwoStar();
            Star = 2;
            return 2;

        }
        else
        {
            //一星
            CheckOneStar();
            Star = 1;
            return 1;

        }
    } 

    /// <summary>
    /// ScaleTweener needs at least three entries; earned stars play forward and the rest play in
    /// reverse.
    /// </summary>
    void CheckOneStar()
    {
        ScaleTweener[0].Play(true);
        ScaleTweener[1].Play(false);
        ScaleTweener[2].Play(false);

    }
    void CheckTwoStar()
    {
        ScaleTweener[0].Play(true);
        ScaleTweener[1].Play(true);
        ScaleTweener[2].Play(false);

    }
    void CheckThreeStar()
    {
        ScaleTweener[0].Play(true);
        ScaleTweener[1].Play(true);
        ScaleTweener[2].Play(true);
    }

    public int FinalScore()
    {
        return Star;
    }
}
