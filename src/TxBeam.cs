using UnityEngine;

/// <summary>
/// A beam from its own position to a linked point: LinkEnd is placed there and the beam faces it.
/// </summary>
public class TxBeam : MonoBehaviour
{
	public Transform LinkEnd;

	public void SetLinkPos(Vector3 Pos)
	{
		LinkEnd.position = Pos;
		transform.LookAt(Pos);
	}
}
