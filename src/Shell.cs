/*
 * Base component with virtual Remove, Show and Hide, each empty unless overridden.
 */
using UnityEngine;

public class Shell:MonoBehaviour
{
    public virtual void Remove()
    {

    }
    public virtual void Show()
    {

    }

    public virtual void Hide()
    {

    }
}
