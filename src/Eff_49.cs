using UnityEngine;
using Bowhead.Actor;

/// <summary>
/// 回合增益
/// </summary>
public class Eff_49 : Eff 
{
    /// <summary>
    /// Overrides nothing beyond the base Eff.
    /// </summary>
    public Eff_49():base()
    {        
    }
}
