/// <summary>
/// Singleton through HxSingleton that holds only the isBegin flag.
/// </summary>
public class EnterBackgroundCtrl : HxSingleton<EnterBackgroundCtrl>
{
	public bool isBegin;
}
