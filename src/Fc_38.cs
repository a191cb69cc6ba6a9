/// <summary>
/// Dodge debuff: lowers the targets' dodge level by FcValue for Round rounds (Eff_38).
/// </summary>
public class Fc_38 : Fc
{
	public override void Go()
	{
		foreach (Eff_38 eff in SaveEffOnTargets<Eff_38>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.DodgeLv = (int)FcValue;
		}
	}
}
