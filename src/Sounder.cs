/*
 * Plays battle sounds. Clips are looked up by name in CLIP, then loaded from Resources under the
 * battle path, falling back to a clip named NONE.
 */
using UnityEngine;

public class Sounder : HxSingleMono<Sounder>
{
    public HxQueue<AudioClip> CLIP = new HxQueue<AudioClip>();

    string PathOther = "Hry/Sound/Battle/";

    public void Play(AudioSource Source,string ClipName)
    {
        // Replaces Source.clip, so any clip already playing on this source stops.
        Source.clip = GetOtherSound(ClipName);
        Source.Play();
    }

    public void Play(AudioSource Source,AudioClip clip)
    {        
        // PlayOneShot overlays the clip without changing Source.clip.
        Source.PlayOneShot(clip);
    }
    
    AudioClip GetOtherSound(string SoundStr)
    {
        AudioClip clip = CLIP[SoundStr];        
        if(clip==null)
        {
            clip = (AudioClip)Resources.Load(PathOther+SoundStr);
            if(clip==null)
            {
                clip = (AudioClip)Resources.Load(PathOther+"NONE");
            }
        }
        return clip;
    }
    
    
}
