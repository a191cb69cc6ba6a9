/// <summary>
/// Adds the targets' pi to it again at each of their round ends (Eff_33).
/// </summary>
public class Fc_33 : Fc
{
	public override void Go()
	{
		foreach (Eff_33 eff in SaveEffOnTargets<Eff_33>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
