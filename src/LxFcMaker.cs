using System;

/// <summary>
/// Builds the Fc of a skill effect: class Fc_&lt;fc_id&gt;, loaded with the effect.
/// </summary>
public class LxFcMaker : HxSingleton<LxFcMaker>
{
	public Fc Assemble(GameSkillEffectCtrl gs_eff)
	{
		Fc fc = (Fc)Activator.CreateInstance(Type.GetType("Fc_" + gs_eff.fc_id));
		fc.Load(gs_eff);
		return fc;
	}
}
