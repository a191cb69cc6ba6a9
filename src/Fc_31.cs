/// <summary>
/// Defence frailty: takes the targets' pi away at each of their round ends (Eff_31).
/// </summary>
public class Fc_31 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_31 eff = new Eff_31();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
