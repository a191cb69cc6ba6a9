/// <summary>
/// Big move, luck: adds FcValue to the targets' pe (Eff_44).
/// </summary>
public class Fc_44 : Fc
{
	public override void Go()
	{
		foreach (Eff_44 eff in SaveEffOnTargets<Eff_44>(Eff.TRIGGER.Function))
		{
			eff.enhance = (int)FcValue;
		}
	}
}
