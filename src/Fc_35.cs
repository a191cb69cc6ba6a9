/// <summary>
/// Wreck debuff: lowers the targets' wreck level by FcValue for Round rounds (Eff_35).
/// </summary>
public class Fc_35 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_35 eff = new Eff_35();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.WreckLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
