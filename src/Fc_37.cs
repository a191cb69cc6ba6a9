/// <summary>
/// Critical debuff: lowers the targets' critical level by FcValue for Round rounds (Eff_37).
/// </summary>
public class Fc_37 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_37 eff = new Eff_37();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.CriticlLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
