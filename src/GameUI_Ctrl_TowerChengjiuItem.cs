/*
 * A row of the tower reward list whose title and drop slot arrays are filled by the manager; Start
 * and OnDrag forward to the base list item.
 */
using UnityEngine;

public class GameUI_Ctrl_TowerChengjiuItem : DynamicListItemBase {

    public GameObject[] dropObjs;
    public UITexture[] dropIconTexs;
    public UILabel[] nameLabels;
    public UILabel nameLabel;
	// Use this for initialization
	void Start () 
    {
        base.Start();
	}

    void OnDrag(Vector2 delta)
    {
        base.OnDrag(delta);
    }
}
