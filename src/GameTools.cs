using UnityEngine;

/// <summary>
/// Shared helpers of the game's screens.
/// </summary>
public static class GameTools
{
	/// <summary>
	/// The icon of a drop from the client tables: a card's or card chip's pet icon, an equipment's,
	/// an item's, a skill's or a medal chip's.
	/// </summary>
	public static Texture GetDropTextureClient(DropType type, string id)
	{
		switch (type)
		{
			case DropType.CARD:
			case DropType.CardChip:
				return HxSingleton<HxIO>.Ins.LoadPetIcon(ClientCardData.Instance.GetClientCardCtrl(id).icon);
			case DropType.EQUIP:
			case DropType.EquipmentChip:
				return HxSingleton<HxIO>.Ins.LoadEquip(ClientEquipment.Instance.GetEquipCtrl(id).icon);
			case DropType.ITEM:
				return HxSingleton<HxIO>.Ins.LoadItem(ClientItemData.Instance.datas[id].icon);
			case DropType.SKILL:
			case DropType.SkillChip:
				return HxSingleton<HxIO>.Ins.LoadSkill(ClientSkillData.Instance.GetClientSkillCtrl(id).icon);
			case DropType.MEDLCHIP:
				return HxSingleton<HxIO>.Ins.LoadMedal(ClientMedalData.Instance.GetMedalChipIcon(id), false);
		}
		return null;
	}
}
