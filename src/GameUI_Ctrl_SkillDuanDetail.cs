/*
 * Shows a detail panel for one entry: it sets the material sprite and name, then fills its item
 * rows. Index 0 shows only the second row, as fixed non-clickable text. Any other index splits id
 * on commas into battle ids and gives one row to each id through a MissionCtrl. ClickClose only
 * hides the panel.
 */
using UnityEngine;

public class GameUI_Ctrl_SkillDuanDetail : MonoBehaviour {
    public GameUI_Ctrl_SkillDuanItem[] items;

    public UISprite materialSprite;
    public UILabel materialNameLabel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init(int index, string id, string materialName, string materialSpriteName)
    {
        this.gameObject.SetActive(true);
        materialSprite.spriteName = materialSpriteName;
        materialNameLabel.text = materialName;
        // In the index-0 case only items[1] is shown, so fewer than two items leaves every row
        // hidden.
        if ( index == 0 )
        {
            for (int i = 0; i < items.Length; i++)
            {
                GameUI_Ctrl_SkillDuanItem item = items[i];
                if (i==1)
                {
                    item.gameObject.SetActive(true);
                    item.numLabel.text = item.GetText("火箭队来袭", false);
                    // This replaces the materialName argument set above with a fixed name.
                    materialNameLabel.text = "升段丹";
                    item.numLabel.gameObject.SetActive(true);
                    item.nameLabel.gameObject.SetActive(false);
                    // With the collider off, this row cannot receive clicks.
                    item.myCollider.enabled = false;
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Example: id "a,b" with three items fills rows 0 and 1 with a and b and hides row 2;
            // ids beyond items.Length are ignored.
            string[] battleIds = id.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                GameUI_Ctrl_SkillDuanItem item = items[i];
                if (i < battleIds.Length)
                {
                    item.gameObject.SetActive(true);
                    string missionId = battleIds[i];
                    ClientFieldInfo ctrl = ClientBattleData.Instance.GetClientFieldCtrl(missionId);
                    MissionCtrl mission = new MissionCtrl();
                    // The row keeps this index so that its OnClick can tell the index-0 case apart
                    // from a battle jump.
                    mission.index = index;
                    mission.missionFullId = missionId;
                    mission.missionId = ctrl.id;
                    mission.missionName = ctrl.fieldName;
                    // isOpen is whether the battle has been cleared; the row uses it for the label
                    // colour and for clickability.
                    mission.isOpen = GameBattles.Instance.BattleWasClear(missionId);
                    item.Init(mission);
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
            }
        }
    }

    public void ClickClose()
    {
        this.gameObject.SetActive(false);
    }
}
