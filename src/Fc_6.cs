/// <summary>
/// Defence frailty: takes away the targets' positive pi (Eff_6).
/// </summary>
public class Fc_6 : Fc
{
	public override void Go()
	{
		foreach (Eff_6 eff in SaveEffOnTargets<Eff_6>(Eff.TRIGGER.Debuff))
		{
			eff.Round = Round;
		}
	}
}
