/// <summary>
/// The three states a button can take: active, inactive or hidden.
/// </summary>
public enum BtnState
{
	active,
	inactive,
	hide
}
