/// <summary>
/// Public fields carrying one order's id, VIP charge, gems, level and type.
/// </summary>
public class PayNotify
{
	public string orderId;
	public int vipCharge;
	public int gem;
	public int vipLevel;
	public int type;
}
