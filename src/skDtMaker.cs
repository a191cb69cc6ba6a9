/*
 * Builds skDt instances in two ways. From a skill control, with or without a caster, it copies the
 * name, id and quality and assembles one Fc per effect entry. For a basic attack it uses a fixed
 * name and two hard-coded effects. ETag records a source, a target, a kind and an amount.
 */
using UnityEngine;

public class ETag
{
	public enum TYPE
	{
		Damage	= 0,
		Heal	= 1,
	}
	public Ghost 	From;
	public Ghost 	To;
	public TYPE	type;
	public float		Value;
}
public  class skDtMaker : HxSingleton<skDtMaker>
{
    
	public skDt LoadSkillDt(GameSkillCtrl gsc)
    {
    	skDt DT   = new skDt();

		DT.SkName = gsc.name;
		DT.IDStr  = gsc.skillid;
		DT.SC	  = gsc;
		DT.Quality= gsc.quality;

		for (int E = 0; E < gsc.effects.Length; E++)
        {
            DT.FC.Add(HxSingleton<LxFcMaker>.Ins.Assemble(gsc.effects[E]));
        }
        return DT;
    }
    
	public skDt LoadSkillDt(Ghost caster, GameSkillCtrl gsc)
    {
    	skDt DT   = new skDt();
        
        DT.SKCaster = caster;
		DT.SkName = gsc.name;	
		DT.IDStr  = gsc.skillid;
		DT.SC	  = gsc;
		DT.Quality= gsc.quality;
		

		for (int E = 0; E < gsc.effects.Length; E++)
        {
            DT.FC.Add(HxSingleton<LxFcMaker>.Ins.Assemble(gsc.effects[E]));
        }
        return DT;
    }

	public skDt LoadAttackDt(Ghost caster)
	{
    	skDt DT   = new skDt();
        
        DT.SKCaster = caster;
		DT.SkName = "普通攻击";
		DT.IDStr  = "NONE";
		
		// The first effect aims at the primary target, and skDt.Run runs the effects in the order
		// they are added here.
		Fc_100 Effect100 = new Fc_100();
		Effect100.TargetType = SkillEffectTarget.Primary;
		
		Fc_0   Effect0   = new Fc_0();

		DT.FC.Add(Effect100);
        DT.FC.Add(Effect0);

        return DT;
	}

}
