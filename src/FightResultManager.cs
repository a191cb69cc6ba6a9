public class FightResultManager : HxSingleton<FightResultManager>
{
	public FightType types;

	public bool isSuccess;

	public int stars;

	public bool ifNeedShowFightResult = true;

	public ChallengeDifficulty diffType;

	public void SetResult(FightType type, bool result, int star)
	{
		types = type;
		isSuccess = result;
		stars = star;
		// The result is shown by the screen the fight was entered from, back in the scene before it.
		PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
	}
}
