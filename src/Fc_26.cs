/// <summary>
/// Blink: moves each target onto its board (Eff_26).
/// </summary>
public class Fc_26 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_26>(Eff.TRIGGER.Function);
	}
}
