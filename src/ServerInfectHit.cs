/// <summary>
/// Server answer for one hit: rank prestige, prestige gained and HP left.
/// </summary>
public class ServerInfectHit
{
	public int rankPrestige;
	public int gainPrestige;
	public int leftHp;
}
