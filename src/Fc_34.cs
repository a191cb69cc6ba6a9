/// <summary>
/// Life drain: a LogicHeal heal on each target (Eff_34).
/// </summary>
public class Fc_34 : Fc
{
	public override void Go()
	{
		foreach (Eff_34 eff in SaveEffOnTargets<Eff_34>(Eff.TRIGGER.Function))
		{
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
		}
	}
}
