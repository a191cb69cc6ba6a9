using System.Collections.Generic;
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
			case DropType.GOLD:
				return HxSingleton<HxIO>.Ins.LoadOther("gold");
		}
		return null;
	}

	/// <summary>The lobby's reward pop-up lists the drops.</summary>
	public static void ShowDrops(List<GameDropCtrl> drops, Transform parent)
	{
		List<GetItemCtrl> list = new List<GetItemCtrl>();
		foreach (GameDropCtrl drop in drops)
		{
			list.Add(new GetItemCtrl { type = (int)drop.type, id = drop.id, count = drop.count });
		}
		GameUI_MainManager.uiManager.OpenGetItem(list, parent);
	}

	public static void ReleaseUI(UISprite[] sprites)
	{
		for (int i = 0; i < sprites.Length; i++)
		{
			sprites[i] = null;
		}
	}

	public static void ReleaseUI(UITexture[] textures)
	{
		for (int i = 0; i < textures.Length; i++)
		{
			textures[i].mainTexture = null;
			textures[i] = null;
		}
	}

	public static void ReleaseUI(List<GameObject> objs)
	{
		foreach (GameObject obj in objs)
		{
			Object.Destroy(obj);
		}
		objs.Clear();
	}

	/// <summary>Drops the textures a screen's widgets hold before the screen is destroyed.</summary>
	public static void ReleaseAtlas(GameObject obj)
	{
		foreach (UITexture tex in obj.GetComponentsInChildren<UITexture>())
		{
			tex.mainTexture = null;
		}
	}
}
