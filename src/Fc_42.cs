/// <summary>
/// Aura damage: a LogicHedge skill hit on each target at every round end for Round rounds (Eff_42).
/// </summary>
public class Fc_42 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_42 eff = new Eff_42();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.RoundOver;
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
			SaveEff(eff);
		}
	}
}
