/*
 * Shows one handbook card slot: the pet icon and a star strip sized by the card's tinySpot, both
 * looked up by id in ClientCardData. The stored id is what the click handlers use to open a detail
 * view.
 */
using UnityEngine;

public class GameUI_Ctrl_HandbookCard : MonoBehaviour
{
    public UITexture icon;
    public UISprite star;
    public int index;

    private string cardId;

    private void OnDestroy()
    {
        icon = null;
        star = null;
    }

    public void InitCardData(string id)
    {
        cardId = id;
        var card = ClientCardData.Instance.GetClientCardCtrl(id);
        icon.mainTexture = HxIO.Ins.LoadPetIcon(card.icon);
        // The star strip is 50 wide per tinySpot at a fixed height of 49, so a tinySpot of 3 gives
        // an x scale of 150.
        star.transform.localScale = new Vector3(50 * card.tinySpot, 49, 1);
        // Cards missing from the gained total are tinted dark grey. The else branch resets the
        // tint to white, so a slot dimmed earlier is cleared.
        if (!GameAlmanac.Instance.JudgeInGainTotal(id))
        {
            icon.color = new Color(0.3f, 0.3f, 0.3f, 1);
        }
        else
        {
            icon.color = new Color(1f, 1f, 1f);
        }

    }
    public void InitCaptruePetData(string id)
    {
        cardId = id;
        var card = ClientCardData.Instance.GetClientCardCtrl(id);
        icon.mainTexture = HxIO.Ins.LoadPetIcon(card.icon);
        star.transform.localScale = new Vector3(50 * card.tinySpot, 49, 1);
    }

    private void ClickShowCardDetail()
    {
        GameUI_Handbook_MasterControl.Ins.OpenCardDetail(cardId);
    }

    private void ClickCaptrueShowPetDetail()
    {
        // Only one detail view can exist at a time, so the click does nothing if one is already
        // open. InstanceUIObj must run before GameUI_HandbookCardDetail.Ins is used.
        if (GameUI_HandbookCardDetail.Ins != null)
        {
            return;
        }

        GameUI_Con_HandbookCardDetail.Ins.InstanceUIObj();
        GameUI_HandbookCardDetail.Ins.InitData(cardId);
    }
}
