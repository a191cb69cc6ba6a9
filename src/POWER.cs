/// <summary>
/// A slot symbol, numbered 1 to 7; chip sprites are named Chip_ plus the number.
/// </summary>
public enum POWER
{
	P1 = 1,
	P2,
	P3,
	P4,
	P5,
	P6,
	P7,
}
