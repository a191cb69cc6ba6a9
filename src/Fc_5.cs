/// <summary>
/// Defence enhance: adds FcValue to the targets' pi (Eff_5).
/// </summary>
public class Fc_5 : Fc
{
	public override void Go()
	{
		foreach (Eff_5 eff in SaveEffOnTargets<Eff_5>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.enhance = (int)FcValue;
		}
	}
}
