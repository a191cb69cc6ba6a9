// Stand-in for Unity's colliders: only the switch the game turns on and off.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
}
