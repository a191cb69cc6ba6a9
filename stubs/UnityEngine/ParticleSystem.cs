// Stand-in for Unity's ParticleSystem: draws nothing, keeps whether it plays.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}
}
