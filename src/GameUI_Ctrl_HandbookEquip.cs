/*
 * Fills one equipment slot's icon and name from ClientEquipment by id, and opens that equipment's
 * handbook detail when clicked.
 */
using UnityEngine;

public class GameUI_Ctrl_HandbookEquip : MonoBehaviour
{
    public UITexture equip_Icon;
    public UILabel equip_Name;
    private string eqId;
    public void InitData(string id)
    {
        eqId = id;
        var eq = ClientEquipment.Instance.GetEquipCtrl(id);
        equip_Icon.mainTexture = HxIO.Ins.LoadEquip(eq.icon);
        equip_Name.text = eq.name;
    }

    public void ClickOpenEquipDetail()
    {
        GameUI_Handbook_MasterControl.Ins.OpenEqDetail(eqId);
    }
}
