/// <summary>
/// Big move, luck: adds FcValue to the targets' pe (Eff_44).
/// </summary>
public class Fc_44 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		SearchThirdlyTarget();
		for (int i = 0; i < LogicSKDT.ThirdlyTarget.Count; i++)
		{
			Eff_44 eff = new Eff_44();
			eff.from = LogicSKDT.SKCaster;
			eff.to = LogicSKDT.ThirdlyTarget[i];
			eff.GS_EFF = GS_EFF;
			eff.Trigger = Eff.TRIGGER.Function;
			eff.enhance = (int)FcValue;
			SaveEff(eff);
		}
	}
}
