/// <summary>
/// Four initialisation states, valued 0 to 3 in declared order, starting from None.
/// </summary>
public enum GameInitState
{
	None,
	InitClient,
	InitGame,
	InitGameData
}
