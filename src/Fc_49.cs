/// <summary>
/// Round buff on each target for Round rounds (Eff_49).
/// </summary>
public class Fc_49 : Fc
{
	public override void Go()
	{
		foreach (Eff_49 eff in SaveEffOnTargets<Eff_49>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
		}
	}
}
