/// <summary>
/// Mirror: for Round rounds each hit on a target sends FcValue back to its attacker (Eff_25).
/// </summary>
public class Fc_25 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_25 eff = new Eff_25();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.TakeDamage;
			eff.Round = Round;
			eff.value = FcValue;
			SaveEff(eff);
		}
	}
}
