using UnityEngine;

/// <summary>
/// A hit effect that follows the struck target: it is parented to the target where it stands.
/// </summary>
public class TxExplowAss : MonoBehaviour
{
	public void ExplowAss(Transform Target)
	{
		transform.parent = Target;
	}
}
