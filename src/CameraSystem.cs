/*
 * Holds a Camera reference and an array of LongShot components, with no logic of its own.
 */
using UnityEngine;

public class CameraSystem : HxSingleMono<CameraSystem> 
{
    public Camera MyCamera;

    public LongShot[] LONGSHOT;
}
