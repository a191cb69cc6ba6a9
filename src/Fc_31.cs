/// <summary>
/// Defence frailty: takes the targets' pi away at each of their round ends (Eff_31).
/// </summary>
public class Fc_31 : Fc
{
	public override void Go()
	{
		foreach (Eff_31 eff in SaveEffOnTargets<Eff_31>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
