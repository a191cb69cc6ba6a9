/// <summary>
/// Files Eff_22, which keeps the base behaviour, on each target.
/// </summary>
public class Fc_22 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_22>(Eff.TRIGGER.Function);
	}
}
