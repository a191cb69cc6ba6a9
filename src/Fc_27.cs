/// <summary>
/// Damage pollution: the caster and each target swap their pe (Eff_27).
/// </summary>
public class Fc_27 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_27 eff = new Eff_27();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Function;
			eff.enhanceFrom = eff.from.Copy.pe;
			eff.enhanceTo = eff.to.Copy.pe;
			SaveEff(eff);
		}
	}
}
