/// <summary>
/// A point box of the prize wheel: the points it needs, its drops, and whether it was taken.
/// </summary>
public class JiFenBox
{
	public string id;
	public int point;
	public OpDropCtrl[] drops;
	public bool haveGot;
}
