/// <summary>
/// Silence: locks the targets' skills for Round rounds (Eff_8).
/// </summary>
public class Fc_8 : Fc
{
	public override void Go()
	{
		foreach (Eff_8 eff in SaveEffOnTargets<Eff_8>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
