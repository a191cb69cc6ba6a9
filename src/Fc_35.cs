/// <summary>
/// Wreck debuff: lowers the targets' wreck level by FcValue for Round rounds (Eff_35).
/// </summary>
public class Fc_35 : Fc
{
	public override void Go()
	{
		foreach (Eff_35 eff in SaveEffOnTargets<Eff_35>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.WreckLv = (int)FcValue;
		}
	}
}
