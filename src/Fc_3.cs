/// <summary>
/// Stun: locks the targets' attacks and skills for Round rounds (Eff_3).
/// </summary>
public class Fc_3 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_3 eff = new Eff_3();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Debuff;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
