/// <summary>
/// Plain data holder: the awardTwoDayBonus flag and the twoDayCount counter.
/// </summary>
public class EightTwoCtrl
{
	public bool awardTwoDayBonus;
	public int twoDayCount;
}
