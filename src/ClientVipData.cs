/*
 * Loads the VIP and charge table: the charge totals per VIP level, the normal and first-charge
 * offers keyed by id, and the monthly offer's price.
 */
using System.Collections.Generic;

public class ClientVipData : ClientDataBase
{
	public static readonly ClientVipData Instance = new ClientVipData();

	/// <summary>chargeMoneys[i]: the charge total that takes VIP level i to i + 1.</summary>
	public List<int> chargeMoneys = new List<int>();

	public Dictionary<string, ClientChargeCtrlNew> normalChargeDic = new Dictionary<string, ClientChargeCtrlNew>();

	public Dictionary<string, ClientChargeCtrlNew> firstChargeDic = new Dictionary<string, ClientChargeCtrlNew>();

	public ChargeEspCtrl chargeEspCtrl = new ChargeEspCtrl();

	protected override void LoadData(string text)
	{
		// The text is read into a separate ClientVipData whose fields are then assigned to this
		// object, so Instance remains the same object while its contents are replaced.
		ClientVipData data = JsonUtil.DeserializeObject<ClientVipData>(text);
		chargeMoneys = data.chargeMoneys;
		normalChargeDic = data.normalChargeDic;
		firstChargeDic = data.firstChargeDic;
		chargeEspCtrl = data.chargeEspCtrl;
	}

	public class ChargeEspCtrl
	{
		public ChargeEspItem month = new ChargeEspItem();
	}

	public class ChargeEspItem
	{
		public int payMoney;
	}
}
