/*
 * Base class for panel-style tutorial steps whose four hooks are all empty virtuals; Step_1 and
 * Step_2 override Open and Close to show and hide TRoot.
 */
using UnityEngine;

public class Guide_Step : MonoBehaviour {
    public Guide_Step NextGuide;
    public string GuideName = string.Empty;
    public GameObject TRoot;

    public virtual void Go()
    {

    }

    public virtual void Over()
    {

    }

    public virtual void Open()
    {

    }

    public virtual void Close()
    {

    }
}
