/// <summary>
/// Magic shell: for Round rounds a hit on a target loses the attacker's enhance with chance coefficient (Eff_102).
/// </summary>
public class Fc_102 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_102 eff = new Eff_102();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.TakeDamage;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
