using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// CheckFunction does nothing and returns true.
/// </summary>
public class Eff_29 : Eff
{

    public Eff_29()
    {

    }

    public override bool CheckFunction()
    {
        return true;
    }
}
