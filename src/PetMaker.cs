/*
 * Singleton whose only member is the TYPE enum of five battle kinds.
 */
using UnityEngine;

public class PetMaker : HxSingleton<PetMaker> {

    public enum TYPE { PVE, TOWER, PVP, PVB, SIMU };
}
