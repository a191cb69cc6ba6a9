/*
 * A list row for one stone that opens the stone detail panel for its stoneCtrl when clicked,
 * passing Start and OnDrag on to the base list item.
 */
using UnityEngine;
public class GameUI_Ctrl_GameStone_Item : DynamicListItemBase {

    public UITexture iconTex;
    public UILabel levelLabel;
    public UILabel levelName;

    public GameStoneCtrl stoneCtrl;

    // Use this for initialization
    void Start () {
        base.Start();
	}
    void Update()
    {
    }
    public void ClickedObj(GameObject obj)
    {
        GameUI_GameStone.instance.ShowDetailPanel(stoneCtrl);
    }
    void OnDrag(Vector2 delta)
    {
        base.OnDrag(delta);
    }
}
