/// <summary>
/// Defence weakening: lowers the targets' pi by FcValue at each of their round ends (Eff_19).
/// </summary>
public class Fc_19 : Fc
{
	public override void Go()
	{
		foreach (Eff_19 eff in SaveEffOnTargets<Eff_19>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.enhance = -(int)FcValue;
		}
	}
}
