using UnityEngine;

/// <summary>
/// The handbook's detail pages: a creature's detail page, and an equipment's name and description
/// in the message pop-up.
/// </summary>
public class GameUI_Handbook_MasterControl : MonoBehaviour
{
	public static GameUI_Handbook_MasterControl Ins;

	void Awake()
	{
		Ins = this;
	}

	void OnDestroy()
	{
		Ins = null;
	}

	public void OpenCardDetail(string cardId)
	{
		GameUI_Con_HandbookCardDetail.Ins.InstanceUIObj();
		GameUI_HandbookCardDetail.Ins.InitData(cardId);
	}

	public void OpenEqDetail(string eqId)
	{
		ClientEquipmentCtrl eq = ClientEquipment.Instance.GetEquipCtrl(eqId);
		GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.SHOW, eq.name + "\n" + eq.desc);
		GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
	}
}
