/// <summary>
/// Damage frailty: takes away the targets' positive pe (Eff_7).
/// </summary>
public class Fc_7 : Fc
{
	public override void Go()
	{
		foreach (Eff_7 eff in SaveEffOnTargets<Eff_7>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
