/*
 * Tutorial panel whose Open and Close show and hide TRoot; Go and Over keep the base class's empty
 * bodies.
 */
using UnityEngine;

public class Step_1 : Guide_Step {

    public override void Open()
    {
        TRoot.SetActive(true);
    }

    public override void Close()
    {
        TRoot.SetActive(false);
    }

}
