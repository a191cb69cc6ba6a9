/// <summary>
/// Kinds of attribute bonus; only None is declared.
/// </summary>
public enum AttributeAddType
{
	None
}
