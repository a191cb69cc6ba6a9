using UnityEngine;
using System.Collections.Generic;

public class BGM : HxSingleMono<BGM>
{
    public AudioClip[] Clips;
    public AudioSource Source;

    public Dictionary<string, AudioClip> ClipQueue = new Dictionary<string, AudioClip>();

	// Use this for initialization
    private bool volumeDown = false;
    /// <summary>
    /// Clips are keyed by name, so two clips with the same name make Dictionary.Add throw here.
    /// </summary>
    private void Awake()
    {
        for (int i = 0; i < Clips.Length; ++i)
        {
            ClipQueue.Add(Clips[i].name, Clips[i]);
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        // Fades out over about two seconds from full volume, taking half of each frame's delta
        // off, then stops the source.
        if (volumeDown)
        {
            Source.volume -= Time.deltaTime / 2.0f;
            if (Source.volume <= 0)
            {
                Source.Stop();
                volumeDown = false;
            }
        }
	}

    /// <summary>
    /// Ends any fade a Stop started and restores full volume first, since a fade that ran earlier
    /// leaves the volume at zero. A name not in ClipQueue throws KeyNotFoundException.
    /// </summary>
    public void Play(string BGM_Name)
    {
        volumeDown = false;
        Source.volume = 1;
        Source.clip = ClipQueue[BGM_Name];
        Source.Play();
    }

    /// <summary>
    /// Only starts the fade; Update does the actual Stop once the volume reaches zero.
    /// </summary>
    public void Stop()
    {
        volumeDown = true;
    }
}
