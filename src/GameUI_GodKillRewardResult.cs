using UnityEngine;

/// <summary>
/// The god realm's pop-up of a kill's reward.
/// </summary>
public class GameUI_GodKillRewardResult : MonoBehaviour
{
	public UILabel prestigeLabel;
	public UILabel gemLabel;

	public void Init(ServerInfectHitReward reward)
	{
		prestigeLabel.text = reward.gainPrestige.ToString();
		gemLabel.text = reward.gem.ToString();
	}

	public void ClickClose()
	{
		gameObject.SetActive(false);
	}
}
