// Stand-in for Unity's colliders: only whether one is on; NGUI sends touches only to objects whose
// collider is enabled.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}
}
