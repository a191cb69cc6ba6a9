/*
 * Shows one cumulative recharge goal: the required gems and the progress. If used gems are at
 * least arg.val, it shows btn_nor; otherwise it shows btn_hide. Example: 80 used of 100 gives "(
 * 80 / 100 )" and btn_hide. SetState shows the tag if haveGet and always hides btn_nor.
 */
using UnityEngine;

public class GameUI_Ctrl_TotalRecharge : MonoBehaviour {

    public UILabel needGem;
    public UILabel nowGem;

    public GameObject btn_nor;
    public GameObject btn_hide;
    public GameObject baseItem;

    public UISprite tag;
    public UITable table;

    public ClientTotalRechargeCtrl arg;

    public void Init()
    {
        needGem.text = arg.val.ToString();
        nowGem.text = "( " + GamePlayer.Instance.data.haveUseGem + " / " + arg.val + " )";

        // The goal is reached once the gems used match it.
        if(GamePlayer.Instance.data.haveUseGem >= arg.val)
        {
            btn_nor.SetActive(true);
            btn_hide.SetActive(false);
        }
        else
        {
            btn_nor.SetActive(false);
            btn_hide.SetActive(true);
        }
    }

    public void SetState(bool haveGet)
    {
        this.tag.enabled = haveGet;
        this.btn_nor.SetActive(false);
    }
}
