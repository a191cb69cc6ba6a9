/*
 * Fills the VIP charge panel with the current and next VIP levels, the charge progress toward the
 * next threshold, the amount still needed inside a language text, and whether the top level has
 * been reached. It then starts the gift view at the next level and fills the charge list.
 */
using UnityEngine;

public class GameUI_Ctrl_Charge : MonoBehaviour {
    public GameObject fullVipOpenObj;
    public GameObject fullVipCloseObj;

    public UILabel vipNowLabel;
    public UILabel vipNext0Label;
    public UILabel vipNext1Label;
    public UILabel progressValLabel;
    public UILabel chargeInfoLabel;
    public UISlider slider;

    public GameUI_Ctrl_MallLiBaoViewManager viewManager;
    public GameUI_Ctrl_ChargeManager chargeManager;

    private string chargeInfo = "再充值#钻您将成为";
    void Start()
    {

    }

    public void Release()
    {
        viewManager.Release();
        chargeManager.Release();
    }

    void Update()
    {

    }

    public void Init()
    {
        int vipLevel = GamePlayer.Instance.data.vipLevel;
        vipNowLabel.text = vipLevel.ToString();
        // Both next-level labels show vipLevel + 1, even at the top level.
        vipNext1Label.text = vipNext0Label.text = (GamePlayer.Instance.data.vipLevel + 1).ToString();
        int needMoney = 0;
        if (vipLevel == 0)
        {
            // chargeMoneys[i] is the charge total needed to move on from level i. At level 0,
            // needMoney is the whole first threshold and is not reduced by vipCharge.
            needMoney = ClientVipData.Instance.chargeMoneys[0];
            progressValLabel.text = GamePlayer.Instance.data.vipCharge + "/" + ClientVipData.Instance.chargeMoneys[vipLevel];
            slider.sliderValue = GamePlayer.Instance.data.vipCharge * 1f / ClientVipData.Instance.chargeMoneys[vipLevel];
        }
        else if (vipLevel == ClientVipData.Instance.chargeMoneys.Count)
        {
            // At the top level (vipLevel equals the table count), nothing more is needed, the
            // label shows the last threshold and the slider is full. Example for a middle level:
            // table [100, 500], level 1 and vipCharge 300 give needMoney 200, the label "300/500"
            // and a slider value of 0.6.
            needMoney = 0;
            progressValLabel.text = GamePlayer.Instance.data.vipCharge + "/" + ClientVipData.Instance.chargeMoneys[vipLevel - 1];
            slider.sliderValue = 1;
        }
        else
        {
            needMoney = ClientVipData.Instance.chargeMoneys[vipLevel] - GamePlayer.Instance.data.vipCharge;
            progressValLabel.text = GamePlayer.Instance.data.vipCharge + "/" + ClientVipData.Instance.chargeMoneys[vipLevel];
            slider.sliderValue = GamePlayer.Instance.data.vipCharge * 1f / ClientVipData.Instance.chargeMoneys[vipLevel];
        }

        // Uses >= so a level above the table size also counts as full.
        if (vipLevel >= ClientVipData.Instance.chargeMoneys.Count)
        {
            fullVipOpenObj.SetActive(true);
            fullVipCloseObj.SetActive(false);
        }
        else
        {
            fullVipOpenObj.SetActive(false);
            fullVipCloseObj.SetActive(true);
        }

        // The language text replaces the default text, and every '#' in it becomes needMoney.
        chargeInfo = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_10132);
        chargeInfoLabel.text = chargeInfo.Replace("#", needMoney.ToString());

        viewManager.flag = true;


        // The gift view opens at the next level, capped at the table count. For example, 15
        // thresholds and VIP level 15 still show level 15.
        int showVipLevel = GamePlayer.Instance.data.vipLevel + 1;
        if (showVipLevel > ClientVipData.Instance.chargeMoneys.Count)
        {
            showVipLevel = ClientVipData.Instance.chargeMoneys.Count;
        }
        viewManager.Init(showVipLevel);
        chargeManager.Init();
    }
}
