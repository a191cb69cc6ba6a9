/*
 * Fills one page of equipment slots for a position type, setting one slot per frame inside a
 * coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameUI_Ctrl_HandbookItemEquip : MonoBehaviour
{
    public GameUI_Ctrl_HandbookEquip[] equipCtrl;
    public int index;

    public void InitData(int pageIndex, EquipmentPositionType type)
    {
        StartCoroutine(SlowInitData(pageIndex, type));
    }

    private IEnumerator SlowInitData(int pageIndex, EquipmentPositionType type)
    {
        // Each page holds 8 ids, so page 2 covers ids 16 to 23, clamped to the last id. Slots past
        // that are hidden: with 19 ids, page 2 shows 3 slots.
        int rangeDown = pageIndex * 8;
        int rangeUp = rangeDown + 7;
        List<string> ids = ClientEquipment.Instance.dic_Handbook[type];
        if (rangeUp > ids.Count - 1) { rangeUp = ids.Count - 1; }
        for (int i = 0; i < equipCtrl.Length; i++)
        {
            if (rangeDown > rangeUp)
            {
                equipCtrl[i].gameObject.SetActive(false);
            }
            else
            {
                equipCtrl[i].InitData(ids[rangeDown]);
                equipCtrl[i].gameObject.SetActive(true);
            }
            rangeDown += 1; 
            // Yields after each slot, so the icon loads are spread across frames.
            yield return 0;
        }
    }
}
