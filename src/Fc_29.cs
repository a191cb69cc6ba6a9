/// <summary>
/// Files Eff_29, which does nothing, on each target.
/// </summary>
public class Fc_29 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_29>(Eff.TRIGGER.Function);
	}
}
