/// <summary>
/// Draining aura: each round end a LogicHedge skill hit on each target heals the caster (Eff_43).
/// </summary>
public class Fc_43 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_43 eff = new Eff_43();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.RoundOver;
			eff.Round = Round;
			eff.damage = HxSingleton<LogicHedge>.Ins.SkillAttack(eff.from, eff.to, GS_EFF);
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.from, eff.from, GS_EFF);
			SaveEff(eff);
		}
	}
}
