/// <summary>
/// Block debuff: lowers the targets' block level by FcValue for Round rounds (Eff_39).
/// </summary>
public class Fc_39 : Fc
{
	public override void Go()
	{
		foreach (Eff_39 eff in SaveEffOnTargets<Eff_39>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.BlockLv = (int)FcValue;
		}
	}
}
