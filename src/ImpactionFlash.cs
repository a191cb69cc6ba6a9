/*
 * Plays a sound and a particle burst at a given position. StartLaunch falls back to this object's
 * AudioSource when none is assigned.
 */
using UnityEngine;


public class ImpactionFlash : MonoBehaviour
{
    public ParticleSystem Explow;

    public AudioSource Source;

    public void StartLaunch(Vector3 Pos)
    {
        if (Source == null)
        {
            Source = gameObject.GetComponent<AudioSource>();
        }
        Source.Play();
        Explow.transform.position = Pos;
       
        Explow.Play();
    }
}
