/// <summary>
/// Invulnerability: hits on the targets do nothing for Round rounds (Eff_46).
/// </summary>
public class Fc_46 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_46 eff = new Eff_46();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.TakeDamage;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
