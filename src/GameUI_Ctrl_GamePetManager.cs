/*
 * Switches one pet panel between a card list and a chip list and keeps the ids the player has
 * picked, setting btn_res active while any are kept and inactive when none remain. Init prepares
 * both lists; TurnToPet and TurnToChip show one list, hide the other and refresh the shown one.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 宠物列表总管理
/// </summary>

public class GameUI_Ctrl_GamePetManager : MonoBehaviour
{
    public GameUI_Ctrl_BiaoQian biaoQian_card;
    public GameUI_Ctrl_BiaoQian biaoQian_chip;
    public GameUI_Ctrl_GamePetChoose petCtrlManager;
    public GameUI_Ctrl_GamePetChipChoose petChipCtrlManager;
    public List<string> chooseList;
    public GameUI_Ctrl_BtnControl btn_res;
    public TweenScale mainBG;
    public GameObject uiCtrl;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        chooseList = new List<string>();
        petCtrlManager.Init();
        petChipCtrlManager.Init();
    }
    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh()
    {
        chooseList = new List<string>();
        // Only the card list is reloaded, and the kept picks are dropped with it.
        petCtrlManager.Ref();
    }

    public void RefreshChip()
    {
        petChipCtrlManager.Ref();
    }

    /// <summary>
    /// 转换到card
    /// </summary>
    public void TurnToPet()
    {
        Refresh();
        petCtrlManager.gameObject.SetActive(true);
        petChipCtrlManager.gameObject.SetActive(false);
        btn_res.ChangeState(BtnState.inactive);
    }
    /// <summary>
    /// 转换到chip
    /// </summary>
    public void TurnToChip()
    {
        petCtrlManager.gameObject.SetActive(false);
        petChipCtrlManager.gameObject.SetActive(true);
        RefreshChip();

        // The chip view hides btn_res, while the card view starts it inactive because Refresh has
        // just emptied chooseList.
        btn_res.ChangeState(BtnState.hide);
    }

    /// <summary>
    /// Accepts every id, duplicates included, and activates the button.
    /// </summary>
    public bool AddChooseList(string petId)
    {
        btn_res.ChangeState(BtnState.active);
        chooseList.Add(petId);
        return true;
    }
    public void RemoveChooseList(string petId)
    {
        // Removes one occurrence; the button goes inactive only once no ids remain.
        chooseList.Remove(petId);
        if (chooseList.Count == 0)
        {
            btn_res.ChangeState(BtnState.inactive);

        }

    }





}
