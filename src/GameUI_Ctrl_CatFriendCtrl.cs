/*
 * Holds the UI references for one friend entry: icon, name, login time and mail sprites. Init
 * currently does nothing.
 */
using UnityEngine;

public class GameUI_Ctrl_CatFriendCtrl : MonoBehaviour {
    public UITexture icon;
    public UILabel playerName;
    public UILabel loginTime;
    public UISprite mailSprite;

    //临时邮件按钮
    public UISprite mailSprite_1;
    public UISprite mailSprite_2;

    public void Init()
    {
            
    }
}
