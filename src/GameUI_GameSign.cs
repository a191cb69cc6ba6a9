/*
 * Shows a seven-day sign-in board. Awake subscribes to the sign-in result, then animates the board
 * and fills one slot control per day from GameSign's items and current day. A click calls SignIn.
 * The result event marks today's slot as signed and opens the item reward display with the
 * returned list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_GameSign : GameUI 
{
    public GameUI_Ctrl_Sign[] signs;

	// Use this for initialization
	void Awake () 
    {
        InitCallBack();
        PlayerUIAnimation();
        Init();
	}

    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        Destroy(gameObject);
    }

    public void Close()
    {
        if (GameUI_TotalHuoDong.Ins != null)
        {
            GameUI_TotalHuoDong.Ins.Close();
        }
        Destroy(gameObject);
    }

    public override void InitCallBack()
    {
        GameSign.Instance.gameSignOverOKCallBack += SignCallBack;
    }

    public override void UnitCallBack()
    {
        GameSign.Instance.gameSignOverOKCallBack -= SignCallBack;
    }

    public void Init()
    {
        // Both signs and items need at least seven entries. With day 3 and sign false, slots 1 and
        // 2 are signed, slot 3 can be signed but is not, and slots 4 to 7 can be neither.
        for (int i = 0; i < 7;i++)
        {
            GameSignItem item = GameSign.Instance.items[i];
            signs[i].dropId = item.dropId;
            if (GameSign.Instance.day == i + 1)
            {
                signs[i].canSign = true;
                signs[i].haveSign = GameSign.Instance.sign;
            }
            else if (GameSign.Instance.day > i + 1)
            {
                signs[i].canSign = true;
                signs[i].haveSign = true;
            }
            else 
            {
                signs[i].canSign = false;
                signs[i].haveSign = false;
            }
            signs[i].Init();
        }
    }

    public void Sign(GameObject obj)
    {
        GameSign.Instance.SignIn();
    }

    private void SignCallBack(List<GetItemCtrl> list)
    {
        signs[GameSign.Instance.day - 1].haveSign = true;
        signs[GameSign.Instance.day - 1].Init();
        GameUI_MainManager.uiManager.OpenGetItem(list,transform);
    }
}
