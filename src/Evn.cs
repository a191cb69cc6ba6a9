using System.Collections.Generic;

/// <summary>
/// An event: Go calls what is linked. TempLink links a call for the next Go only; AwayLink links it
/// for every Go, once however often it is linked.
/// </summary>
public class Evn
{
	public delegate void Call();

	private List<Call> Always = new List<Call>();
	private List<Call> Once = new List<Call>();

	public void TempLink(Call msg)
	{
		Once.Add(msg);
	}

	public void AwayLink(Call msg)
	{
		if (!Always.Contains(msg))
		{
			Always.Add(msg);
		}
	}

	public void Go()
	{
		Call[] once = Once.ToArray();
		Once.Clear();
		foreach (Call msg in Always.ToArray())
		{
			msg();
		}
		foreach (Call msg in once)
		{
			msg();
		}
	}
}
