/*
 * Base class for tutorial steps run by GuideSystem. Go starts a step, and GuideOver advances to
 * the next one.
 */
using UnityEngine;

public class Guide : MonoBehaviour
{
    public virtual void Go()
    {
    }

    public virtual void GuideOver()
    {
        HxSingleMono<GuideSystem>.Ins.Next();
    }
}
