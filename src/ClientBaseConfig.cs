/// <summary>
/// Holds the game's single settings row, replaced by a fresh object from the deserialized config
/// text on each load.
/// </summary>
public class ClientBaseConfig : ClientDataBase
{
	public static readonly ClientBaseConfig Instance = new ClientBaseConfig();

	public ClientBaseConfigCtrl data = new ClientBaseConfigCtrl();

	protected override void LoadData(string text)
	{
		data = JsonUtil.DeserializeObject<ClientBaseConfigCtrl>(text);
	}
}
