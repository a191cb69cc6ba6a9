/*
 * Smooths one float across calls, keeping its own SmoothDamp velocity.
 */
using UnityEngine;

public class SmoothValue
{
    float V;

    public float SmoothFloat(float Current, float To, float time)
    {
        return Mathf.SmoothDamp(Current, To, ref V, time);
    }

}
