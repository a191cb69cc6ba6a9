/*
 * Plays BGM through Main at start when AutoPlay is set, and Close stops playback.
 */
using UnityEngine;


public class MusicPlayer : HxSingleMono<MusicPlayer>
{
	public bool AutoPlay = false;
	public AudioClip BGM;
	public AudioSource Main;

	void Start ()
	{
		if(AutoPlay)
		{
			Main.clip = BGM;
			Main.Play();
		}	
	}

	public void Close()
	{
		Main.Stop();
	}

	void Update ()
	{
	
	}
}
