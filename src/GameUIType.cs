/// <summary>
/// The screens the lobby opens; ClientLevelUpData keys their open levels and icons by these names.
/// </summary>
public enum GameUIType
{
	NONE,
	SIGN,
	TWODAY,
	VIP,
	CHARGE,
	LEVELUP,
	CHAT,
	STONE,
	UNION,
	GOD,
	ZHUANPAN,
	ZHUANSHEN,
	ZHENGBA,
	YOUJIAN,
	GOLDBATTLE,
	MEDAL,
	HANDBOOK,
	PET,
	LUCKYCAT,
	ITEM,
	SKILLDUAN,
	TRAIN
}
