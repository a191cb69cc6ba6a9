/*
 * Shows one chat message in either the self layout or the other-player layout, chosen by comparing
 * the sender's name with the local player's name. It loads the sender's portrait from roleType.
 * ClickDisplayInfo looks up the sender through GameUI_Chat.
 */
using UnityEngine;

public class GameUI_Ctrl_Chat : MonoBehaviour {
    public int index;

    public GameObject root_Other;
    public GameObject root_Self;
    public UITexture tx_Other_Icon;
    public UITexture tx_Self_Icon;
    public UILabel label_Other_Name;
    public UILabel label_Self_Name;
    public UILabel label_Other_Content;
    public UILabel label_Self_Content;

    private string senderName;

    void OnDestroy()
    {
        tx_Other_Icon = null;
        tx_Self_Icon = null;
    }

    public void Init(ServerChatCtrl ctrl)
    {
        senderName = ctrl.name;
        // This is an exact, case-sensitive name match, and a null sender name throws here.
        if (senderName.Equals(GamePlayer.Instance.data.playerName))
        {
            root_Other.SetActive(false);
            root_Self.SetActive(true);
            label_Self_Name.text = ctrl.name;
            label_Self_Content.text = ctrl.content;
            // The portrait name is roleType followed by "_Icon", and it is loaded the same way for
            // both layouts.
            tx_Self_Icon.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(ctrl.roleType + "_Icon");
        }
        else
        {
            root_Other.SetActive(true);
            root_Self.SetActive(false);
            label_Other_Name.text = ctrl.name;
            label_Other_Content.text = ctrl.content;
            tx_Other_Icon.mainTexture = HxSingleton<HxIO>.Ins.LoadPhoto(ctrl.roleType + "_Icon");
        }
    }

    void ClickDisplayInfo()
    {
        GameUI_Chat.Ins.SearchPlayer(senderName);
    }
}
