/// <summary>
/// Mystic guard: while Round lasts, a hit on a target first takes away its negative pi (Eff_101).
/// </summary>
public class Fc_101 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_101 eff = new Eff_101();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.TakeDamage;
			eff.Round = Round;
			SaveEff(eff);
		}
	}
}
