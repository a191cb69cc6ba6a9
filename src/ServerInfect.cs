/// <summary>
/// The god realm's state the client keeps between screens.
/// </summary>
public class ServerInfect
{
	public static readonly ServerInfect Instance = new ServerInfect();

	public InfectTriggerType triggerType;
}
