/// <summary>
/// Hit buff: raises the targets' hit level by FcValue for Round rounds (Eff_14).
/// </summary>
public class Fc_14 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_14 eff = new Eff_14();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Buff;
			eff.Round = Round;
			eff.HitLv = (int)FcValue;
			SaveEff(eff);
		}
	}
}
