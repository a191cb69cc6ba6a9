/// <summary>
/// Aura damage: a LogicHedge skill hit on each target at every round end for Round rounds (Eff_42).
/// </summary>
public class Fc_42 : Fc
{
	public override void Go()
	{
		foreach (Eff_42 eff in SaveEffOnTargets<Eff_42>(Eff.TRIGGER.RoundOver))
		{
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
		}
	}
}
