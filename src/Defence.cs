/*
 * Plain data carrier for the defending side of a hit, paired with Attack: the source Ghost, HP,
 * Star (starting at 1), base stats, and the dodge, defence, resist and level values.
 */
using UnityEngine;

public class Defence{
	//來源
	public Ghost FROM;
	public float mCurrentValue;
	
	public float HP;
	public float Star=1;
	//基礎斷層幾倍
	public float Strength;
	public float Intelligence;
	public float Tech;
	
	//廻避等級
	public float DodgeLv;
	public float Dodge;
	
	//防禦武力
	public float mDef;

	//防禦智力
	public float pDef;

	//穿透傷榦率
	public float pDefResist;
	//穿透傷榦率
	public float mDefResist;
	
	//反擊等級
	public float CriticalDefLv;
	public float CriticalDef;
	
	//絕對防禦等級
	public float BreakDefLv;
	public float BreakDef;
	
	public float DefEnhance;
}
