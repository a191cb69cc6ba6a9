/// <summary>
/// Damage pollution: the caster and each target swap their pe (Eff_27).
/// </summary>
public class Fc_27 : Fc
{
	public override void Go()
	{
		foreach (Eff_27 eff in SaveEffOnTargets<Eff_27>(Eff.TRIGGER.Function))
		{
			eff.enhanceFrom = eff.from.Copy.pe;
			eff.enhanceTo = eff.to.Copy.pe;
		}
	}
}
