public class ClientEquipment : ClientDataBase
{
	public static readonly ClientEquipment Instance = new ClientEquipment();
}
