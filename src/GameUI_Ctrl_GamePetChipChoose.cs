using UnityEngine;

/// <summary>
/// The chip list beside the pet list: one row a kind of pet chip the player holds, with the count.
/// </summary>
public class GameUI_Ctrl_GamePetChipChoose : MonoBehaviour
{
	public GameObject baseItem;
	public UITable tableItem;
	public UILabel emptyTag;

	public void Init()
	{
		Ref();
	}

	public void Ref()
	{
		foreach (Transform row in tableItem.transform)
		{
			Destroy(row.gameObject);
		}
		foreach (var chip in GameCards.Instance.chips)
		{
			GameObject row = (GameObject)Instantiate(baseItem);
			row.transform.parent = tableItem.transform;
			row.name = chip.Key;
			row.GetComponent<UILabel>().text = ClientCardData.Instance.GetClientCardCtrl(chip.Key).name + " X" + chip.Value;
			row.SetActive(true);
		}
		emptyTag.enabled = GameCards.Instance.chips.Count == 0;
		tableItem.Reposition();
	}
}
