/// <summary>
/// One effect of a skill; fc_id names the Fc (Fc_&lt;fc_id&gt;) that LxFcMaker builds for it.
/// </summary>
public class GameSkillEffectCtrl
{
	public int fc_id;
	public SkillEffectTarget targetType = SkillEffectTarget.Primary;
	public int fc_duration = 1;
	public float currentDamage;
	public float coefficient;
	public string buffid;
	public int IsDispel;
}
