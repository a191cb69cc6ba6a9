/*
 * Loads skill, ability and effect prefabs by name from Resources folders and returns a fresh
 * instance. SearchAttack and SearchAbility fall back to a prefab named NONE in their folder when
 * the name isn't found; SearchSxAbility and SearchEff have no fallback.
 */
using UnityEngine;

public class SkillSystem : HxSingleton<SkillSystem> {
	
	string AttackPath="Hry/SkillSystem/sk/Attack/";
	string AbilityPath="Hry/SkillSystem/sk/Ability/";
    string SxAbilityPath = "Hry/SkillSystem/sk/SxAbility/";
	string PathEff="Hry/Motion/Eff/";
		
	public GameObject SearchAttack(string nameStr){
		Object go=Resources.Load(AttackPath+nameStr);
		
		// Resources.Load returns null for an unknown path, which triggers the fallback.
		if(go==null){
			go=Resources.Load(AttackPath+"NONE");
		}
				
		return (GameObject)GameObject.Instantiate(go);
	}
	
	public GameObject SearchAbility(string nameStr){
		Object go=Resources.Load(AbilityPath+nameStr);
		
		if(go==null){
			go=Resources.Load(AbilityPath+"NONE");
		}
		
		return (GameObject)GameObject.Instantiate(go);
	}

    public GameObject SearchSxAbility(string nameStr)
    {
        Object go = Resources.Load(SxAbilityPath + nameStr);

        return (GameObject)GameObject.Instantiate(go);
    }
		
	public GameObject SearchEff(string nameStr){
		Object go=Resources.Load(PathEff+nameStr);
		return (GameObject)GameObject.Instantiate(go);
	}
}
