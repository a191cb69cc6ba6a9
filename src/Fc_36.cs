/// <summary>
/// Tenacity debuff: lowers the targets' tenacity level by FcValue for Round rounds (Eff_36).
/// </summary>
public class Fc_36 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_36 eff = new Eff_36();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.TenacityLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
