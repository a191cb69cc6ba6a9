public class ClientItemCtrl
{
	public string name;
	public string icon;
	public string desc;
	/// <summary>The fields that drop the item, comma-separated.</summary>
	public string source;
}
