/// <summary>
/// Critical buff: raises the targets' critical level by FcValue for Round rounds (Eff_11).
/// </summary>
public class Fc_11 : Fc
{
	public override void Go()
	{
		foreach (Eff_11 eff in SaveEffOnTargets<Eff_11>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.CriticlLv = (int)FcValue;
		}
	}
}
