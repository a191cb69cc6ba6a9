/// <summary>
/// Mirror: for Round rounds each hit on a target sends FcValue back to its attacker (Eff_25).
/// </summary>
public class Fc_25 : Fc
{
	public override void Go()
	{
		foreach (Eff_25 eff in SaveEffOnTargets<Eff_25>(Eff.TRIGGER.TakeDamage))
		{
			eff.Round = Round;
			eff.value = FcValue;
		}
	}
}
