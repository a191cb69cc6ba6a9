/// <summary>
/// The first fight's opening: roleId is the role the player chose, whose photo the opening talk shows.
/// </summary>
public class BeginAnimationCon : HxSingleMono<BeginAnimationCon>
{
	public int roleId;
}
