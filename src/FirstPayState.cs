/// <summary>
/// Three names over two values: NOT is an alias for NOTPAY (0), and NOGETAWARD is 1.
/// </summary>
public enum FirstPayState
{
	NOTPAY,
	NOGETAWARD,
	NOT = NOTPAY
}
