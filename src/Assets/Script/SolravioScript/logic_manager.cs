/*
 * Declares Logic_Manager in the SolravioScript namespace as a class with no members.
 */
using UnityEngine;

namespace Assets.Script.SolravioScript
{
    public class Logic_Manager
    {

    }

}
