/// <summary>
/// Block buff: raises the targets' block level by FcValue for Round rounds (Eff_13).
/// </summary>
public class Fc_13 : Fc
{
	public override void Go()
	{
		foreach (Eff_13 eff in SaveEffOnTargets<Eff_13>(Eff.TRIGGER.Buff))
		{
			eff.Round = Round;
			eff.BlockLv = (int)FcValue;
		}
	}
}
