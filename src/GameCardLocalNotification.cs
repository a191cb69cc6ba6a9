/// <summary>
/// Singleton through HxSingleton that holds only the isLogIn flag.
/// </summary>
public class GameCardLocalNotification : HxSingleton<GameCardLocalNotification>
{
	public bool isLogIn;
}
