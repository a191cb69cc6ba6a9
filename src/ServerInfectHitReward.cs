/// <summary>
/// The reward of a god realm monster killed.
/// </summary>
public class ServerInfectHitReward
{
	public int gainPrestige;
	public int gem;
}
