/// <summary>
/// Holds the targets' big move for Round rounds; at the end they fall back to the basic attack (Eff_15).
/// </summary>
public class Fc_15 : Fc
{
	public override void Go()
	{
		foreach (Eff_15 eff in SaveEffOnTargets<Eff_15>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
		}
	}
}
