/// <summary>
/// Heal over time: a LogicHeal heal on each target at every round end for Round rounds (Eff_1).
/// </summary>
public class Fc_1 : Fc
{
	public override void Go()
	{
		foreach (Eff_1 eff in SaveEffOnTargets<Eff_1>(Eff.TRIGGER.RoundOver))
		{
			eff.Round = Round;
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
		}
	}
}
