/// <summary>
/// Skill damage: a LogicHedge skill hit on each target, applied as Eff_20.
/// </summary>
public class Fc_20 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_20 eff = new Eff_20();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Function;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
			SaveEff(eff);
		}
	}
}
