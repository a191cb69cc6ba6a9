/// <summary>
/// Dodge debuff: lowers the targets' dodge level by FcValue for Round rounds (Eff_38).
/// </summary>
public class Fc_38 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_38 eff = new Eff_38();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.DodgeLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
