/*
 * Builds the entries for a scrolling list of charge offers: first a month card, then one gem entry
 * for each pair in either the first-charge or the normal-charge table, chosen by first-pay state.
 * InitData hands the entries to the base list, Update drives its DoUpdate every frame, and
 * SetOneItem fills a GameUI_Ctrl_ChargeItem from each entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_ChargeManager : DynamicListManagerBase {

    void Awake()
    {
        base.Awake();
    }

    void Start()
    {

    }

    public void Release()
    {
        for (int i = 0; i < itemObjs.Count; i++)
        {
            (itemObjs[i] as GameUI_Ctrl_ChargeItem).Release();
        }
    }

    public void Init()
    {
        List<object> dataCtrlList = new List<object>();

        Dictionary<string, ClientChargeCtrlNew> ctrlList = null;
        // Any first-pay state other than NOT uses the normal table. Only NOT uses the first-charge
        // table.
        if (ServerVIP.Ins.GetFirstPayState != FirstPayState.NOT)
        {
            ctrlList = ClientVipData.Instance.normalChargeDic;
        }
        else
        {
            ctrlList = ClientVipData.Instance.firstChargeDic;
        }

        ClientChargeCtrlNew monthCard = new ClientChargeCtrlNew();
        monthCard.type = PayCardType.MONTH;
        int money = ClientVipData.Instance.chargeEspCtrl.month.payMoney;
        monthCard.money = money;
        monthCard.desc = "連續30天，每天可領取120鑽石";
        monthCard.title = money + "台币月卡";
        dataCtrlList.Add(monthCard);

        foreach (KeyValuePair<string, ClientChargeCtrlNew> pair in ctrlList)
        {
            ClientChargeCtrlNew ctrl = pair.Value;
            // The dictionary key is parsed as the price, so a non-numeric key makes int.Parse
            // throw FormatException.
            ctrl.money = int.Parse(pair.Key);
            ctrl.type = PayCardType.GEM;
            dataCtrlList.Add(ctrl);
        }

        InitData(dataCtrlList, CameraState.Top, 0);
    }

	void Update()
    {
        DoUpdate();
    }

    public override void SetOneItem(DynamicListItemBase itemObj, object dataCtrl, int index)
    {
        base.SetOneItem(itemObj, dataCtrl, index);
        itemObj.name = index.ToString();
        GameUI_Ctrl_ChargeItem item = (GameUI_Ctrl_ChargeItem)itemObj;
        ClientChargeCtrlNew ctrl = (ClientChargeCtrlNew)dataCtrl;
        item.chargeCtrl = ctrl;
        item.nameLabel.text = ctrl.title;
        item.descLabel.text = ctrl.desc;
        item.priceLabel.text = ctrl.money.ToString();

        switch (ctrl.type)
        {
            case PayCardType.GEM:
                item.bgSprite.spriteName = "ChargeBg2";
                // Gem rows load a texture named "Charge" plus the price. For example, money 300
                // loads "Charge300".
                item.iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("Charge" + ctrl.money);
                break;
            case PayCardType.WEEK:
                item.bgSprite.spriteName = "ChargeBg0";
                item.iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("ChargeWeek");
                break;
            case PayCardType.MONTH:
                item.bgSprite.spriteName = "ChargeBg1";
                item.iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("ChargeYue");
                break;
        }
    }

}
