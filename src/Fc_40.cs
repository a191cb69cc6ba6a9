/// <summary>
/// Hit debuff: lowers the targets' hit level by FcValue for Round rounds (Eff_40).
/// </summary>
public class Fc_40 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_40 eff = new Eff_40();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.HitLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
