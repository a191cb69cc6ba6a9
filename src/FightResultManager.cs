public class FightResultManager : HxSingleton<FightResultManager>
{
	public FightType types;

	public bool isSuccess;

	public int stars;

	public bool ifNeedShowFightResult = true;

	public void SetResult(FightType type, bool result, int star)
	{
		types = type;
		isSuccess = result;
		stars = star;
	}
}
