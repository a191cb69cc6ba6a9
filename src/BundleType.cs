/// <summary>
/// Bundle kinds; a pet's file takes the Model. prefix and a battlefield's the Map. prefix.
/// </summary>
public enum BundleType
{
	Pet,
	BattleField
}
