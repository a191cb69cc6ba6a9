/// <summary>
/// Wreck buff: raises the targets' wreck level by FcValue for Round rounds (Eff_9).
/// </summary>
public class Fc_9 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_9 eff = new Eff_9();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.WreckLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
