/// <summary>
/// Burn: a LogicHedge skill hit dealt again at each of the target's round ends for Round rounds (Eff_2).
/// </summary>
public class Fc_2 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_2 eff = new Eff_2();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
			SaveEff(eff);
		}
	}
}
