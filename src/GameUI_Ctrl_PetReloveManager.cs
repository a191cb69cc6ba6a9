using UnityEngine;

/// <summary>
/// The rebirth screen's pet: the card of petId (the team's first pet when none is set), its name
/// and level; nothing when neither is there.
/// </summary>
public class GameUI_Ctrl_PetReloveManager : MonoBehaviour
{
	public string petId;

	public UITexture iconTex;
	public UILabel nameLabel;
	public UILabel levelLabel;

	public void Init()
	{
		if (petId == null || !GameCards.Instance.dic.ContainsKey(petId))
		{
			if (GameTeam.Instance.teams.Count == 0) return;
			petId = GameTeam.Instance.teams[0].card.id;
		}
		GameCardCtrl card = GameCards.Instance.dic[petId];
		iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(card.data.icon);
		nameLabel.text = card.data.name;
		levelLabel.text = "LV." + card.level;
	}
}
