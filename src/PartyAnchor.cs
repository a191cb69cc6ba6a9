/*
 * Marks one slot in a party layout with its row, column and scale. It places a transform on the
 * slot either by parenting it there (SetTarget) or by copying position and facing without
 * parenting (SetAnchor).
 */
using UnityEngine;
using System.Collections.Generic;

public class PartyAnchor : MonoBehaviour 
{
    public MonsterStyle style;
    public int Index;
    public int ROW;   // 1 2 3
    public int COLUMN;    // 1 4

    public List<int> TargetID = new List<int>();
    public Vector3 Scale = Vector3.one;

    public void SetTarget(Transform Target)
    {
        Target.parent = this.transform;
        Target.localScale = Scale;
        Target.localPosition = Vector3.zero;
        Target.forward = this.transform.forward;
    }

    public void SetAnchor(Transform go)
    {
        go.localScale = Scale;
        go.position = transform.position;
        go.forward = this.transform.forward;
    }
}
