/// <summary>
/// One model bundle a fight asks the CDN for: a pet's model or a battlefield.
/// </summary>
public class BundleData
{
	public BundleType type;
	public string modName;
}
