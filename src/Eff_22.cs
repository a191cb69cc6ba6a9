using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// Adds no behavior beyond a constructor; all logic comes from Eff.
/// </summary>
public class Eff_22 : Eff
{

    public Eff_22()
    {

    }
}
