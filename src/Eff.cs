using Bowhead.Actor;

/// <summary>
/// A status effect from one ghost on another. Ghost.InsertEff files it by Trigger; State runs
/// CheckFunction on its trigger and CheckRound each round end, and EffOver when it expires.
/// </summary>
public class Eff
{
	public enum TRIGGER
	{
		Buff,
		Debuff,
		RoundOver,
		TakeDamage,
		Function,
		AfterDamage,
	}

	public Ghost from;
	public Ghost to;
	public GameSkillEffectCtrl GS_EFF;
	public Effx CurrentEffx;
	public TRIGGER Trigger = TRIGGER.Function;
	/// <summary>
	/// Rounds left, from Fc.Round.
	/// </summary>
	public int Round = 1;

	public virtual void Present()
	{
		// No visual unless the effect brings one.
	}

	public virtual bool CheckFunction()
	{
		return true;
	}

	public virtual bool EffOver()
	{
		return true;
	}

	/// <summary>
	/// Counts a round off; false once the rounds are used up, so Round 2 lasts two rounds.
	/// </summary>
	public virtual bool CheckRound()
	{
		Round--;
		return Round > 0;
	}
}
