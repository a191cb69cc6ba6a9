/*
 * One row of the charge list. GameUI_Ctrl_ChargeManager.SetOneItem fills its labels, icon and
 * chargeCtrl, and Buy passes a newly created OrderInfo to the platform's Pay call.
 */
using UnityEngine;

public class GameUI_Ctrl_ChargeItem : DynamicListItemBase {
    public UITexture iconTex;

    public UILabel nameLabel;
    public UILabel descLabel;
    public UILabel priceLabel;

    public UISprite bgSprite;

    public ClientChargeCtrlNew chargeCtrl;

    void Start()
    {
        base.Start();
    }

    public void Release()
    {
        iconTex = null;
        bgSprite = null;
    }

    void Update()
    {

    }

    void OnDrag(Vector2 delta)
    {
        base.OnDrag(delta);
    }


    public void Buy()
    {
        OrderInfo orderInfo = new OrderInfo();
        SDKManager.ins.platformBaseIns.Pay(orderInfo);
    }

}
