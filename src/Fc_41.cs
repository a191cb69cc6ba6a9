/// <summary>
/// Aura heal: a LogicHeal heal on each target at every round end for Round rounds (Eff_41).
/// </summary>
public class Fc_41 : Fc
{
	public override void Go()
	{
		foreach (Eff_41 eff in SaveEffOnTargets<Eff_41>(Eff.TRIGGER.RoundOver))
		{
			eff.Round = Round;
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
		}
	}
}
