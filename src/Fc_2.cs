/// <summary>
/// Burn: a LogicHedge skill hit dealt again at each of the target's round ends for Round rounds (Eff_2).
/// </summary>
public class Fc_2 : Fc
{
	public override void Go()
	{
		foreach (Eff_2 eff in SaveEffOnTargets<Eff_2>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
		}
	}
}
