/// <summary>
/// Members count from 0, so WEEK is 1 and MONTH is 2.
/// </summary>
public enum PayCardType
{
	GEM,
	WEEK,
	MONTH
}
