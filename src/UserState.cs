/// <summary>
/// Whether the user is registering or logging in.
/// </summary>
public enum UserState
{
	Register,
	Login
}
