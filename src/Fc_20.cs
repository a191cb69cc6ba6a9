/// <summary>
/// Skill damage: a LogicHedge skill hit on each target, applied as Eff_20.
/// </summary>
public class Fc_20 : Fc
{
	public override void Go()
	{
		foreach (Eff_20 eff in SaveEffOnTargets<Eff_20>(Eff.TRIGGER.Function))
		{
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
		}
	}
}
