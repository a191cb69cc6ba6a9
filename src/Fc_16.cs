/// <summary>
/// Skill heal: a LogicHeal heal on each target, applied as Eff_16.
/// </summary>
public class Fc_16 : Fc
{
	public override void Go()
	{
		foreach (Eff_16 eff in SaveEffOnTargets<Eff_16>(Eff.TRIGGER.Function))
		{
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
		}
	}
}
