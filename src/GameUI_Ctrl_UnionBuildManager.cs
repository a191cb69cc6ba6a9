using UnityEngine;

/// <summary>
/// The found-a-guild tab: the name typed, the gem price, and the found button, which asks the
/// server only when the player holds the gems.
/// </summary>
public class GameUI_Ctrl_UnionBuildManager : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel costLabel;

	public void Init()
	{
		int cost = ClientBaseConfig.Instance.data.guildGem;
		costLabel.text = cost.ToString();
		costLabel.color = ServerPlayer.Instance.data.gem < cost ? Color.red : Color.white;
	}

	public void ClickBuild()
	{
		if (ServerPlayer.Instance.data.gem < ClientBaseConfig.Instance.data.guildGem)
		{
			return;
		}
		ServerGuild.Instance.CreateGuild(nameLabel.text);
	}

	public void Clear()
	{
		nameLabel = null;
		costLabel = null;
	}
}
