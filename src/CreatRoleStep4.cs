/*
 * Runs the role creation step. Entering it either plays the opening talk first or goes straight
 * on; either way the role buttons are shown, the first role is selected and a nickname is drawn
 * for that role's sex. Picking a role draws a fresh name, and confirming saves the name, sex and
 * role id before the name is sent.
 */
using UnityEngine;

/// <summary>
/// 选择角色和昵称：点角色按钮选角色，拖动转动角色，点击角色播放动画，随机昵称，确认后发送命名
/// </summary>
public class CreatRoleStep4 : CreatRoleStepBase
{
	public GameObject stepUI;
	public SelectRole_Bt_UI[] roles;
	public UILabel nickName;
	public float rotationSpeed = 0.5f;

	private SelectRole_Bt_UI currentRole;

	public override void DoBeforeEntering()
	{
		base.DoBeforeEntering();
		if (isBeginDialogue)
		{
			// The role choice shows once the opening talk has been clicked through.
			stepUI.SetActive(false);
			DialogueControl.instance.InstanceUIObj();
			// The talk reports its end through DialogueOver, which ignores the quest id and moves
			// on to OverDialogue.
			DialogueControl.instance.SetupDialogueData(Dtype.ToString(), string.Empty, DialogueOver);
		}
		else
		{
			OverDialogue();
		}
	}

	void DialogueOver(string questId)
	{
		OverDialogue();
	}

	public override void OverDialogue()
	{
		stepUI.SetActive(true);
		// This sets currentRole; SetRotation, PlayerAnim and ClickConfirm read it, so they rely on
		// this step having run.
		ClickRole(roles[0].gameObject);
	}

	/// <summary>
	/// 点击角色按钮
	/// </summary>
	void ClickRole(GameObject bt)
	{
		SelectRole_Bt_UI role = bt.GetComponent<SelectRole_Bt_UI>();
		// Only a different previous role is unselected, so clicking the current role again keeps
		// it selected and just draws a new name.
		if (currentRole != null && currentRole != role)
		{
			currentRole.UnSelectRole();
		}
		currentRole = role;
		currentRole.SelectRole();
		ClickRandomName();
	}

	/// <summary>
	/// 随机昵称
	/// </summary>
	void ClickRandomName()
	{
		nickName.text = ClientRoleNameData.Instance.GetRandomName(currentRole.Sex);
	}

	/// <summary>
	/// 确认角色和昵称
	/// </summary>
	void ClickConfirm()
	{
		CreatRoleSystem.Instance.SaveRoleInfo(nickName.text, (int)currentRole.Sex, currentRole.Select_Role_ID);
		CreatRoleSystem.Instance.SetNickName();
	}

	public void SetRotation(Vector2 delta)
	{
		// The model turns about its up axis against the drag; a 20-unit drag to the right at speed
		// 0.5 turns it by -10 degrees.
		currentRole.Role_Rota.transform.Rotate(0f, -delta.x * rotationSpeed, 0f);
	}

	public void PlayerAnim()
	{
		currentRole.PlayerAnim();
	}
}
