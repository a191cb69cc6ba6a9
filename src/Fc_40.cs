/// <summary>
/// Hit debuff: lowers the targets' hit level by FcValue for Round rounds (Eff_40).
/// </summary>
public class Fc_40 : Fc
{
	public override void Go()
	{
		foreach (Eff_40 eff in SaveEffOnTargets<Eff_40>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.HitLv = (int)FcValue;
		}
	}
}
