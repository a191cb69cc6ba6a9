/// <summary>
/// Tenacity debuff: lowers the targets' tenacity level by FcValue for Round rounds (Eff_36).
/// </summary>
public class Fc_36 : Fc
{
	public override void Go()
	{
		foreach (Eff_36 eff in SaveEffOnTargets<Eff_36>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.TenacityLv = (int)FcValue;
		}
	}
}
