/// <summary>
/// Takes the defeat screen's request for a panel in the City it goes back to; nothing in the City reads it.
/// </summary>
public class LobbySceneObserver : HxSingleton<LobbySceneObserver>
{
	public void RegisterCallBack()
	{
	}
}
