/*
 * One reward slot: a null item hides the slot; otherwise the icon is loaded by reward type, and
 * the count and name labels are filled.
 */
using UnityEngine;

public class GameUI_Ctrl_LevelUpItem : MonoBehaviour
{
    public GameLevelItemCtrl item;
    public UITexture icon;
    public UILabel count;
    public UILabel itemName;

    public void Init()
    {
        // Hides and returns before any widget is touched.
        if (item == null)
        {
            gameObject.SetActive(false);
            return;
        }

        
        // Cards, equipment, items, skills and stones load by iconName; money, gems and Trp load
        // fixed textures; any other type leaves the icon unchanged.
        switch (item.type)
        {
            case eDrop.eCard:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(item.iconName);
                break;
            case eDrop.eEquip:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadEquip(item.iconName);
                break;
            case eDrop.eItem:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadItem(item.iconName);
                break;
            case eDrop.eSkill:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadSkill(item.iconName);
                break;
            case eDrop.eStone:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadStone(item.iconName);
                break;
            case eDrop.eMoney:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("gold");
                break;
            case eDrop.eGem:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("gem");
                break;
            case eDrop.eTrp:
                icon.mainTexture = HxSingleton<HxIO>.Ins.LoadItem("Trp");
                break;
        }

        // A count of 5 shows "X5".
        count.text = "X" + item.count.ToString();
        itemName.text = item.name;
    }

    public void Clear()
    {
        icon = null;
        count = null;
        itemName = null;
    }
}
