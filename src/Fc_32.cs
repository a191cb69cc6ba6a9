/// <summary>
/// Reflect buff on each target for Round rounds (Eff_32).
/// </summary>
public class Fc_32 : Fc
{
	public override void Go()
	{
		foreach (Eff_32 eff in SaveEffOnTargets<Eff_32>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
		}
	}
}
