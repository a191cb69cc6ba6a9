/// <summary>
/// One equipment row: name, icon, description and worn position.
/// </summary>
public class ClientEquipmentCtrl
{
	public string name;
	public string icon;
	public string desc;
	public EquipmentPositionType position;
}
