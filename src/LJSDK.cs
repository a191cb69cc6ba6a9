/*
 * Subclass of SDKPlatformBase that adds nothing, so it keeps all of the base behaviour.
 */
using UnityEngine;

public class LJSDK : SDKPlatformBase
{
}
