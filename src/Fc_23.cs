/// <summary>
/// Dispel: clears the dispellable debuffs of each target (Eff_23).
/// </summary>
public class Fc_23 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_23>(Eff.TRIGGER.Function);
	}
}
