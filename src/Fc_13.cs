/// <summary>
/// Block buff: raises the targets' block level by FcValue for Round rounds (Eff_13).
/// </summary>
public class Fc_13 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_13 eff = new Eff_13();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.BlockLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
