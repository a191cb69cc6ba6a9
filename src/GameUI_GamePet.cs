using UnityEngine;

/// <summary>
/// The pet screen: it opens building the pet list; once the rows are built (MakeOver) the list
/// shows with its first pet chosen and that pet's stat card. A nature tab (named by the nature's
/// number) filters the list.
/// </summary>
public class GameUI_GamePet : GameUI
{
	public static GameUI_GamePet Ins;

	public GameUI_Ctrl_GamePetManager petManager;
	public GameUI_Ctrl_HuanZhuangPetManager petCard;

	void Awake()
	{
		Ins = this;
		petManager.Init();
	}

	void OnDestroy()
	{
		Ins = null;
	}

	public void ClickNature(GameObject tab)
	{
		petManager.petCtrlManager.ChangeNature((eCardNature)int.Parse(tab.name));
	}

	public void MakeOver()
	{
		GameUI_Ctrl_GamePetChoose list = petManager.petCtrlManager;
		list.tableItem.gameObject.SetActive(true);
		if (list.pets.Count > 0)
		{
			list.ClickCtrl(list.pets[0].gameObject);
			petCard.petId = list.pets[0].petId;
			petCard.Init();
		}
	}

	/// <summary>A row's click: the stat card shows the row's pet.</summary>
	public void ClickPet(GameObject row)
	{
		petCard.petId = row.GetComponent<GameUI_Ctrl_PetBag>().petId;
		petCard.Init();
	}
}
