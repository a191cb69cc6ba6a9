/// <summary>
/// Magic shell: for Round rounds a hit on a target loses the attacker's enhance with chance coefficient (Eff_102).
/// </summary>
public class Fc_102 : Fc
{
	public override void Go()
	{
		foreach (Eff_102 eff in SaveEffOnTargets<Eff_102>(Eff.TRIGGER.TakeDamage))
		{
			eff.Round = Round;
		}
	}
}
