/*
 * Derives from HxSingleMono; its one method, LockTarget, takes a Transform and has an empty body.
 */
using UnityEngine;

public class AbilityBoothCamera3D : HxSingleMono<AbilityBoothCamera3D>
{
    public void LockTarget(Transform target)
    {
    }
}
