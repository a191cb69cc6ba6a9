/// <summary>
/// Where the god realm was entered from.
/// </summary>
public enum InfectTriggerType
{
	none,
	explore
}
