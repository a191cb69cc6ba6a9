/// <summary>
/// The states a listed server can be in, from New to Stop.
/// </summary>
public enum ServerStateType
{
	New,
	Normal,
	Full,
	Wait,
	Stop
}
