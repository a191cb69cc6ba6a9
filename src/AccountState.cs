/// <summary>
/// Account states; the only one declared is that the device is already bound.
/// </summary>
public enum AccountState
{
	DEVICE_ALREADY_BIND
}
