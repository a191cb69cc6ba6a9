/*
 * One value to display. WordLayer shows it only for some Type values and picks the popup from its
 * Style.
 */
using UnityEngine;

public class Numerical{
	public enum Style{
		Good=0,
		Bad=1,
		Heal=2,
		Criticl=3,
		Block=4,
		Dodge=5,
		Normal=6
	}
	
	public int Value;
	public int E_Value;
	public Style style=Style.Normal;
	public Type  type=Type.Damage;
	
	//狀態參數
    public enum Type{
		Criticl=0,
		Break=1,
		Dodge=2,
		Hit=3,
		Tenacity=4,
		Block,
		HP,
        Draw,
		Stun,
		Slient,
		Sleep,
		Frozen,
		DamEnhance,
		DefEnhance,
		Dot,
		Damage
	}
}
