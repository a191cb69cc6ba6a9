/*
 * Keeps a snapshot of the three anchor transforms so they can be overwritten and later restored.
 * Awake copies them through Online, and Orignal writes the snapshot back.
 */
using UnityEngine;

public class BattleAnchor : MonoBehaviour 
{
    public Transform CurrentAoePos; // SELF
    public Transform Center; // BATTLE CENTER
    public Transform TargetAoePos; // TARGET

    Transform oCurrentAoe;
    Transform oCenter;
    Transform oTargetAoe;

    public BattleAnchor()
    {

    }

    public void Awake()
    {
        Online();
    }

    public void Online()
    {
        oCurrentAoe = CurrentAoePos;
        oCenter = Center;
        oTargetAoe = TargetAoePos;
    }

    public void Orignal()
    {
        CurrentAoePos = oCurrentAoe;
        Center = oCenter;
        TargetAoePos = oTargetAoe;
    }


}
