/*
 * Sets up one gold-battle entry: Init shows its name and either a live enter button or a greyed
 * button with an unlock hint, and a later click enters the stage id that Init saved.
 */
using UnityEngine;

public class GameUI_Ctrl_GoldBattle : MonoBehaviour
{
    public UILabel label_Name;
    public UILabel label_OpenCon;

    public GameObject bt_Enter;
    public GameObject bt_Enter_Hui;

    public int index;

    private string stageId;

    public void Init(ClientGoldBattleCtrl ctrl)
    {
        stageId = ctrl.eliteBattleId;
        // The part of opencon before the first underscore names the battle whose star count gates
        // this entry; for example "a_b" gives "a".
        string battleId = ctrl.opencon.Split('_')[0];

        label_Name.text = ctrl.name;

        // A star count above zero unlocks entry; zero or less shows the grey button and a hint
        // naming the gating battle.
        if (ServerBattle.Instance.GetFieldStar(battleId, ctrl.opencon) > 0)
        {
            bt_Enter.SetActive(true);
            bt_Enter_Hui.SetActive(false);

            label_OpenCon.gameObject.SetActive(false);
        }
        else
        {
            bt_Enter.SetActive(false);
            bt_Enter_Hui.SetActive(true);

            label_OpenCon.gameObject.SetActive(true);

            string battleName = ClientBattleData.Instance.GetClientBattleCtrl(battleId).battleName;

            label_OpenCon.text = string.Format(ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_10027), battleName); 
        }
    }

    private void ClickEnterGoldBattle()
    {
        // Relies on stageId saved by Init, so Init must have run before a click.
        GameUI_GoldBattle.Ins.EnterGoldBattle(stageId);
    }
}
