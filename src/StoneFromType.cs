/// <summary>
/// What the rune stone screen opens for: the draw tab, the bag to choose a stone for a slot or to
/// upgrade one, or the detail of one stone.
/// </summary>
public enum StoneFromType
{
	GachaStone,
	BagChooseStone,
	BagUpgradeStone,
	UIStone
}
