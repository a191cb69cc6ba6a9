/// <summary>
/// Hit buff: raises the targets' hit level by FcValue for Round rounds (Eff_14).
/// </summary>
public class Fc_14 : Fc
{
	public override void Go()
	{
		foreach (Eff_14 eff in SaveEffOnTargets<Eff_14>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.HitLv = (int)FcValue;
		}
	}
}
