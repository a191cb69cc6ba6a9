/// <summary>
/// Defence weakening: lowers the targets' pi by FcValue at each of their round ends (Eff_19).
/// </summary>
public class Fc_19 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_19 eff = new Eff_19();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			eff.enhance = -(int)FcValue;
			SaveEff(eff);
		}
	}
}
