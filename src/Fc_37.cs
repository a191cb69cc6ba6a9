/// <summary>
/// Critical debuff: lowers the targets' critical level by FcValue for Round rounds (Eff_37).
/// </summary>
public class Fc_37 : Fc
{
	public override void Go()
	{
		foreach (Eff_37 eff in SaveEffOnTargets<Eff_37>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.CriticlLv = (int)FcValue;
		}
	}
}
