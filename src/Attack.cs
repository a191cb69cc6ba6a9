/*
 * Plain data carrier for one attack: the source Ghost, whether it is a normal or skill hit, the
 * card attack type, the attacker's stat values, and EffPercent, which starts at 1.
 */
using UnityEngine;

public class Attack{
	//來源
	public Ghost FROM;
	public AttackType AttType=AttackType.Normal;
	public eCardAttackType type=eCardAttackType.P;
	
	public enum AttackType{
		Normal=0,
		Skill=1
	}
	
	public float mCurrentValue;//MP
	
	public float Att;
	public float Star;
	//基礎斷層幾倍
	public float Strength;
	public float Intelligence;
	public float Tech;
	
	public float HitLv;
	public float HitRate;
	
	public float CriticalLv;
	public float Critical;
	
	public float AttPenetra;
	
	public float BreakLv;
	public float Break;
	
	public float AttGrowth;
	public float DamEnhance;
	
    public float EffPercent = 1;
}
