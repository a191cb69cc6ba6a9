/// <summary>
/// Big move, recovery: a LogicHeal heal on each target (Eff_45).
/// </summary>
public class Fc_45 : Fc
{
	public override void Go()
	{
		foreach (Eff_45 eff in SaveEffOnTargets<Eff_45>(Eff.TRIGGER.Function))
		{
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
		}
	}
}
