using UnityEngine;

/// <summary>
/// One row of the pet list: the pet's icon, name and level, and its chosen mark.
/// </summary>
public class GameUI_Ctrl_PetBag : MonoBehaviour
{
	public string petId;
	public int index;
	public int baseIndex;

	public UITexture icon;
	public UILabel petName;
	public UILabel level;
	public GameObject chooseTag;

	public void Init()
	{
		GameCardCtrl card = GameCards.Instance.dic[petId];
		icon.mainTexture = HxIO.Ins.LoadPetIcon(card.data.icon);
		petName.text = card.data.name;
		level.text = card.level.ToString();
	}

	public void Clear()
	{
		icon = null;
		petName = null;
		level = null;
	}

	public void AddChooseTag()
	{
		chooseTag.SetActive(true);
	}

	public void CancelChooseTag()
	{
		chooseTag.SetActive(false);
	}
}
