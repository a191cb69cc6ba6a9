/// <summary>
/// Defence pollution: the caster and each target swap their pi (Eff_28).
/// </summary>
public class Fc_28 : Fc
{
	public override void Go()
	{
		foreach (Eff_28 eff in SaveEffOnTargets<Eff_28>(Eff.TRIGGER.Function))
		{
			eff.enhanceFrom = eff.from.Copy.pi;
			eff.enhanceTo = eff.to.Copy.pi;
		}
	}
}
