/*
 * One clickable mission row. Init stores the mission, enables the collider only for an open
 * mission and colours both labels by that flag. OnClick opens GameUI_Con_GodMain's UI when there
 * is no mission or its index is 0, and otherwise jumps to the mission's drop battle. It closes
 * GameUI_SkillDuan in both cases.
 */
using UnityEngine;

public class GameUI_Ctrl_SkillDuanItem : MonoBehaviour {
    public UILabel nameLabel;
    public UILabel numLabel;

    public BoxCollider myCollider;

    private MissionCtrl missionCtrl;

    private int index;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	

	}

    public void Init(MissionCtrl ctrl)
    {
        missionCtrl = ctrl;
        if (ctrl.isOpen)
        {
            myCollider.enabled = true;
        }
        else
        {
            myCollider.enabled = false;
        }
        numLabel.text = GetText(ctrl.missionId, ctrl.isOpen);
        nameLabel.text = GetText(ctrl.missionName, ctrl.isOpen);
        numLabel.gameObject.SetActive(true);
        nameLabel.gameObject.SetActive(true);
        index = ctrl.index;
    }

    public void OnClick()
    {
        // missionCtrl stays null until Init has run on this row.
        if (missionCtrl == null || missionCtrl.index == 0)
        {
            GameUI_Con_GodMain.Ins.InstanceUIObj();
        }
        else
        {
            GameUI_MainManager.uiManager.GoToDropBattle(missionCtrl.missionFullId);
        }
        GameUI_SkillDuan.Ins.CloseUI(GameUIType.NONE);
    }

    /// <summary>
    /// Wraps content in NGUI colour tags, green when open and red otherwise; [-] restores the
    /// previous colour. Example: ("Boss", true) gives "[00ff00]Boss[-]".
    /// </summary>
    public string GetText(string content, bool isOpen)
    {
        if (isOpen)
        {
            return "[00ff00]"+content+"[-]";
        }
        else
        {
            return "[ff0000]"+content+"[-]";
        }
    }

}
