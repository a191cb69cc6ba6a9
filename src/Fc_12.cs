/// <summary>
/// Dodge buff: raises the targets' dodge level by FcValue for Round rounds (Eff_12).
/// </summary>
public class Fc_12 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_12 eff = new Eff_12();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.DodgeLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
