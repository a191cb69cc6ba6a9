/// <summary>
/// Poison: a LogicHedge skill hit dealt again at each of the target's round ends for Round rounds (Eff_24).
/// </summary>
public class Fc_24 : Fc
{
	public override void Go()
	{
		foreach (Eff_24 eff in SaveEffOnTargets<Eff_24>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
		}
	}
}
