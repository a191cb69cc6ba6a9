/// <summary>
/// Stun: locks the targets' attacks and skills for Round rounds (Eff_3).
/// </summary>
public class Fc_3 : Fc
{
	public override void Go()
	{
		foreach (Eff_3 eff in SaveEffOnTargets<Eff_3>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
