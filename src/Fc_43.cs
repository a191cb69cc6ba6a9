/// <summary>
/// Draining aura: each round end a LogicHedge skill hit on each target heals the caster (Eff_43).
/// </summary>
public class Fc_43 : Fc
{
	public override void Go()
	{
		foreach (Eff_43 eff in SaveEffOnTargets<Eff_43>(Eff.TRIGGER.RoundOver))
		{
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.from, eff.from, GS_EFF);
		}
	}
}
