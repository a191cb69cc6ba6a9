/// <summary>
/// Three confirm modes, valued 0 to 2 in their declared order: SHOW, CENTER, ALL.
/// </summary>
public enum GameConfirmType
{
	SHOW,
	CENTER,
	ALL
}
