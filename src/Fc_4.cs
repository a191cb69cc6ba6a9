/// <summary>
/// Damage enhance: adds FcValue to the targets' pe (Eff_4).
/// </summary>
public class Fc_4 : Fc
{
	public override void Go()
	{
		foreach (Eff_4 eff in SaveEffOnTargets<Eff_4>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.enhance = (int)FcValue;
		}
	}
}
