/// <summary>
/// Dispel: clears the dispellable buffs of each target (Eff_21).
/// </summary>
public class Fc_21 : Fc
{
	public override void Go()
	{
		SaveEffOnTargets<Eff_21>(Eff.TRIGGER.Function);
	}
}
