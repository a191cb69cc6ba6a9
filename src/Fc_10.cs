/// <summary>
/// Tenacity buff: raises the targets' tenacity level by FcValue for Round rounds (Eff_10).
/// </summary>
public class Fc_10 : Fc
{
	public override void Go()
	{
		foreach (Eff_10 eff in SaveEffOnTargets<Eff_10>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.tenacityLv = (int)FcValue;
		}
	}
}
