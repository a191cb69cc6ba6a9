/// <summary>
/// Critical buff: raises the targets' critical level by FcValue for Round rounds (Eff_11).
/// </summary>
public class Fc_11 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_11 eff = new Eff_11();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.CriticlLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
