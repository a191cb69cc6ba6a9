/// <summary>
/// Wreck buff: raises the targets' wreck level by FcValue for Round rounds (Eff_9).
/// </summary>
public class Fc_9 : Fc
{
	public override void Go()
	{
		foreach (Eff_9 eff in SaveEffOnTargets<Eff_9>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.WreckLv = (int)FcValue;
		}
	}
}
