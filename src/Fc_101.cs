/// <summary>
/// Mystic guard: while Round lasts, a hit on a target first takes away its negative pi (Eff_101).
/// </summary>
public class Fc_101 : Fc
{
	public override void Go()
	{
		foreach (Eff_101 eff in SaveEffOnTargets<Eff_101>(Eff.TRIGGER.TakeDamage))
		{
			eff.Round = Round;
		}
	}
}
