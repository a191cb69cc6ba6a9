/// <summary>
/// One skill of a fighter: isActive 1 active, 3 main passive, 4 big move; prob in 0..10000.
/// </summary>
public class GameSkillCtrl
{
	public string skillid;
	public int level;
	public string name;
	public string icon;
	public QuType quality = QuType.BAI;
	public int isActive;
	public int prob;
	public int cooldown;
	public GameSkillEffectCtrl[] effects = new GameSkillEffectCtrl[0];
}
