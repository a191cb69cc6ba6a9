/// <summary>
/// Seven kinds counted from 0; Activity is the default and Other is 4.
/// </summary>
public enum RemindType
{
	Activity,
	Team,
	Award,
	FuBen,
	Other,
	Mall,
	PetEducate
}
