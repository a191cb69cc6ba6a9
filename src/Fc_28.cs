/// <summary>
/// Defence pollution: the caster and each target swap their pi (Eff_28).
/// </summary>
public class Fc_28 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_28 eff = new Eff_28();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Function;
			eff.enhanceFrom = eff.from.Copy.pi;
			eff.enhanceTo = eff.to.Copy.pi;
			SaveEff(eff);
		}
	}
}
