/*
 * Styles an invite reward button from fields set before Init: claimable and already claimed gives
 * a grey, inactive button; claimable and unclaimed gives a green, clickable one; otherwise a grey
 * button shows how many more are needed, so needCount 5 and nowCount 3 show 2.
 */
using UnityEngine;

public class GameUI_Ctrl_InviteBtn : MonoBehaviour
{
    public UISprite btn;
    public UILabel btn_label;
    public BoxCollider collide;

    public int needCount;
    public int nowCount;
    public bool haveGet;
    public bool canGet;

    public void Init()
    {
        if (canGet)
        {
            if (haveGet)
            {
                btn.spriteName = "All_Btn_Gray";
                btn_label.text = "已领取";
                collide.enabled = false;
            }
            else
            {
                btn.spriteName = "All_Btn_Green";
                btn_label.text = "可领取";
                collide.enabled = true;
            }
        }
        else
        {
            btn.spriteName = "All_Btn_Gray";
            btn_label.text = "仅差" + (needCount - nowCount).ToString() + "人";
            collide.enabled = false;
        }
    }
}
