/// <summary>
/// Heal over time: a LogicHeal heal on each target at every round end for Round rounds (Eff_1).
/// </summary>
public class Fc_1 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_1 eff = new Eff_1();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.RoundOver;
			eff.Round = Round;
			eff.heal = HxSingleton<LogicHeal>.Ins.Calculus(eff.from, eff.to, eff.from, GS_EFF);
			SaveEff(eff);
		}
	}
}
