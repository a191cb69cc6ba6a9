/// <summary>
/// Plain singleton: Ins is built on first use.
/// </summary>
public class HxSingleton<T> where T : new()
{
	private static T ins;

	public static T Ins
	{
		get
		{
			if (ins == null)
			{
				ins = new T();
			}
			return ins;
		}
	}
}
