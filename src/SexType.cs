/// <summary>
/// The player's sex, with Girl as 0 and Boy as 1.
/// </summary>
public enum SexType
{
	Girl,
	Boy,
}
