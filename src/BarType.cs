/// <summary>
/// Loading steps a progress bar can report: client data or game data.
/// </summary>
public enum BarType
{
	InitClientData,
	InitGameData
}
