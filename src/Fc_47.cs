/// <summary>
/// Taunt: the targets attack the caster for Round rounds (Eff_47).
/// </summary>
public class Fc_47 : Fc
{
	public override void Go()
	{
		foreach (Eff_47 eff in SaveEffOnTargets<Eff_47>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.EffFrom = eff.from;
		}
	}
}
