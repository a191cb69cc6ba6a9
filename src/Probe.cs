using System.Collections.Generic;

/// <summary>
/// Step queue advanced by hand: each Go runs the next step, false when none is left.
/// </summary>
public class Probe
{
	public delegate void Msg();

	private Queue<Msg> Steps = new Queue<Msg>();

	public void Add(Msg msg)
	{
		Steps.Enqueue(msg);
	}

	public bool Go()
	{
		if (Steps.Count == 0)
		{
			return false;
		}
		Steps.Dequeue()();
		return true;
	}

	public void Clear()
	{
		Steps.Clear();
	}
}
