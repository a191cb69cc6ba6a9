/// <summary>
/// Shared singleton holding the client's PayCard state in payCard.
/// </summary>
public class ServerMall
{
	public static readonly ServerMall Instance = new ServerMall();

	public PayCard payCard = new PayCard();
}
