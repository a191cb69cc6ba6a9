/// <summary>
/// Server error codes; success is 0, the value each Response's error is compared against.
/// </summary>
public enum GameErrorType
{
	success
}
