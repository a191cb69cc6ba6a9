/// <summary>
/// Block debuff: lowers the targets' block level by FcValue for Round rounds (Eff_39).
/// </summary>
public class Fc_39 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_39 eff = new Eff_39();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.BlockLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
