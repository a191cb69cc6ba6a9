/// <summary>
/// Dodge buff: raises the targets' dodge level by FcValue for Round rounds (Eff_12).
/// </summary>
public class Fc_12 : Fc
{
	public override void Go()
	{
		foreach (Eff_12 eff in SaveEffOnTargets<Eff_12>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.DodgeLv = (int)FcValue;
		}
	}
}
