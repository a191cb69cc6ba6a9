using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 反伤Buff
/// </summary>
public class Eff_32 : Eff 
{
    /// <summary>
    /// Overrides nothing beyond the base Eff.
    /// </summary>
    public Eff_32():base()
    {
    }
}
