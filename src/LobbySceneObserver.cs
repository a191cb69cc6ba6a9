/// <summary>
/// Remembers, across the return to the City, that the defeat screen asked for a panel there.
/// </summary>
public class LobbySceneObserver : HxSingleton<LobbySceneObserver>
{
	public bool hasCallBack;

	public void RegisterCallBack()
	{
		hasCallBack = true;
	}
}
