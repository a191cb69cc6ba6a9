// Stand-in for Unity's AudioSource: plays nothing, keeps the clip, the volume and whether it plays.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void PlayOneShot(AudioClip clip)
		{
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
