/// <summary>
/// Defence frailty: takes twice the targets' pi away at each of their round ends (Eff_30).
/// </summary>
public class Fc_30 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_30 eff = new Eff_30();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
