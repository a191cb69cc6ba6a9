using UnityEngine;

/// <summary>
/// The guild search tab: the name typed, the search button, and the found guilds as rows of the
/// list tab's kind (rows).
/// </summary>
public class GameUI_Ctrl_UnionFindManager : MonoBehaviour
{
	public UILabel nameLabel;
	public GameUI_Ctrl_UnionListManager rows;
	public bool needChange;

	void Awake()
	{
		ServerGuild.Instance.findGuildOKCallBack += FindGuildCallBack;
	}

	void OnDestroy()
	{
		ServerGuild.Instance.findGuildOKCallBack -= FindGuildCallBack;
	}

	public void Init()
	{
		rows.Clear();
	}

	void Update()
	{
		if (needChange)
		{
			needChange = false;
			rows.BuildRows(ServerGuild.Instance.findList);
		}
	}

	public void ClickFind()
	{
		ServerGuild.Instance.FindGuild(nameLabel.text);
	}

	private void FindGuildCallBack()
	{
		needChange = true;
	}

	public void UpdateBtnState()
	{
		rows.UpdateBtnState();
	}

	public void Clear()
	{
		rows.Clear();
	}
}
