/// <summary>
/// First step of the basic attack: finds the primary target and the targets of TargetType.
/// </summary>
public class Fc_100 : Fc
{
	public override void Go()
	{
		HxSingleton<BattleRadar>.Ins.FindPrimary(LogicSKDT);
		LogicSKDT.SecondryTarget = HxSingleton<BattleRadar>.Ins.FindSecondary(LogicSKDT, TargetType);
	}
}
