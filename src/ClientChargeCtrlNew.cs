/// <summary>
/// One charge offer: its pay card type, money amount, description and title.
/// </summary>
public class ClientChargeCtrlNew
{
	public PayCardType type;
	public int money;
	public string desc;
	public string title;
}
