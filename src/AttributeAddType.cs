public enum AttributeAddType
{
	None,
}
