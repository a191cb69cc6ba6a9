/// <summary>
/// Damage weakening: lowers the targets' pe by FcValue at each of their round ends (Eff_18).
/// </summary>
public class Fc_18 : Fc
{
	public override void Go()
	{
		foreach (Eff_18 eff in SaveEffOnTargets<Eff_18>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
			eff.enhance = -(int)FcValue;
		}
	}
}
