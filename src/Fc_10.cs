/// <summary>
/// Tenacity buff: raises the targets' tenacity level by FcValue for Round rounds (Eff_10).
/// </summary>
public class Fc_10 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_10 eff = new Eff_10();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.tenacityLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
