/// <summary>
/// Invulnerability: hits on the targets do nothing for Round rounds (Eff_46).
/// </summary>
public class Fc_46 : Fc
{
	public override void Go()
	{
		foreach (Eff_46 eff in SaveEffOnTargets<Eff_46>(Eff.TRIGGER.TakeDamage))
		{
			eff.Round = Round;
		}
	}
}
