/// <summary>
/// Files Eff_17, which keeps the base behaviour, on each target.
/// </summary>
public class Fc_17 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_17>(Eff.TRIGGER.Function);
	}
}
