/*
 * One item slot. Init reads the GameItemData entry keyed by id for its itemId, icon, count and
 * name, names the object after index, and resets the slot to unselected with the detail icon
 * hidden. The tag and detail methods switch the selection background and detail icon. Init needs
 * the widget references that Clear drops.
 */
using UnityEngine;

public class GameUI_Ctrl_Item : MonoBehaviour
{
    // 道具里面最小化的预设的方法
    public UITexture icon;
    public UILabel count;
    public UISprite bg;
    public UISprite detail;
    public UILabel itemName;

    public int index;
    public string id;
    public string itemId;

    public void Clear()
    {
        icon = null;
        count = null;
        bg = null;
        detail = null;
        itemName = null;
    }

    public void Init()
    {
        icon.enabled = true;
        count.enabled = true;
        bg.enabled = true;
        // ClickItem in the manager parses the index back out of this "item" name from the fifth
        // character on, so the name must keep this form.
        gameObject.name = "item" + index.ToString();
        itemId = GameItemData.Instance.datas[id].itemId;
        icon.mainTexture = HxSingleton<HxIO>.Ins.LoadItem(GameItemData.Instance.datas[id].icon);
        count.text = "X" + GameItemData.Instance.datas[id].count.ToString();
        itemName.text = GameItemData.Instance.datas[id].name;
        HideTag();
        HideDetailIcon();
    }
    //隐藏方法
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    // 出现的方法
    public void Appear()
    {
        gameObject.SetActive(true);
    }
    //隐藏背景限定
    public void HideTag()
    {
        bg.spriteName = "Ctrl_All_Nor";
    }
    // 背景显示限定
    public void AppearTag()
    {
        bg.spriteName = "Ctrl_All_Choose";
    }
    // 详情图标的显示
    public void AppearDetailIcon()
    {
        detail.gameObject.SetActive(true);
    }
    // 详情图标的隐藏
    public void HideDetailIcon()
    {
        detail.gameObject.SetActive(false);
    }
}
