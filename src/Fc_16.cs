/// <summary>
/// Skill heal: a LogicHeal heal on each target, applied as Eff_16.
/// </summary>
public class Fc_16 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_16 eff = new Eff_16();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Function;
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
			SaveEff(eff);
		}
	}
}
