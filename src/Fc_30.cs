/// <summary>
/// Defence frailty: takes twice the targets' pi away at each of their round ends (Eff_30).
/// </summary>
public class Fc_30 : Fc
{
	public override void Go()
	{
		foreach (Eff_30 eff in SaveEffOnTargets<Eff_30>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
