/*
 * Switches the formation's BattleAnchor between transforms supplied by the stage, set by
 * StageFormation, and its own snapshot, restored by BattleFormation through BattleAnchor.Orignal.
 */
using UnityEngine;

public class PartyFormation : MonoBehaviour 
{
    public enum Type
    {
        Normal, // Attack 1v1 , Skill 1 v Collum
        Forward, // Attack 123V456
    }

    public Type type;
    public PartyAnchor[] ANCHOR;
    public BattleAnchor BATTLEANCHOR;
    
    public void BattleFormation()
    {
        BATTLEANCHOR.Orignal();
    }

    public void StageFormation(Transform CurrentAoe, Transform Center, Transform TargetAoe)
    {
        BATTLEANCHOR.CurrentAoePos = CurrentAoe;
        BATTLEANCHOR.Center = Center;
        BATTLEANCHOR.TargetAoePos = TargetAoe;
    }
}
