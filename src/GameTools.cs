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
		GameUI_MainManager.uiManager.OpenGetItem(GetShowList(drops), parent);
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

	/// <summary>
	/// The shown name of a nature, from the language table's row "Nature_" + its number.
	/// </summary>
	public static string GetNatureName(eCardNature nature)
	{
		return ClientLanguageData.Instance.dic["Nature_" + (int)nature];
	}

	/// <summary>The colour of a quality: white, green, blue, purple, orange.</summary>
	public static Color GetSkillColor(QuType quality)
	{
		switch (quality)
		{
			case QuType.LV: return Color.green;
			case QuType.LAN: return new Color(0f, 0.5f, 1f, 1f);
			case QuType.ZI: return new Color(0.6f, 0.2f, 0.8f, 1f);
			case QuType.CHENG: return new Color(1f, 0.5f, 0f, 1f);
		}
		return Color.white;
	}

	/// <summary>The attribute a stone raises, as its label text ("力量+").</summary>
	public static string GetStoneAttributeDesc(GameProType type)
	{
		GameLanguage[] names = { GameLanguage.LANG_1, GameLanguage.LANG_2, GameLanguage.LANG_3, GameLanguage.LANG_21, GameLanguage.LANG_12, GameLanguage.LANG_14, GameLanguage.LANG_13 };
		return ClientLanguageData.Instance.GetLanguage(names[(int)type]) + "+";
	}

	/// <summary>The server's drops as the reward pop-up lists them.</summary>
	public static List<GetItemCtrl> GetShowList(List<GameDropCtrl> drops)
	{
		List<GetItemCtrl> list = new List<GetItemCtrl>();
		foreach (GameDropCtrl drop in drops)
		{
			GetItemCtrl item = new GetItemCtrl();
			item.type = (int)drop.type;
			item.id = drop.id;
			item.count = drop.count;
			list.Add(item);
		}
		return list;
	}
}
