using UnityEngine;

/// <summary>
/// Moves its object to a point at Speed units a second, one step each Progress, and raises
/// ActionOverCall on arrival.
/// </summary>
public class MOVE : MonoBehaviour
{
	public float Speed = 10f;
	public Evn ActionOverCall = new Evn();

	private bool IsAction = false;
	private Vector3 Target;

	public void MoveTo(Vector3 pos)
	{
		Target = pos;
		IsAction = true;
	}

	public void Progress()
	{
		if (!IsAction)
		{
			return;
		}
		Vector3 offset = Target - transform.position;
		float step = Speed * Time.deltaTime;
		if (offset.magnitude <= step)
		{
			transform.position = Target;
			IsAction = false;
			ActionOverCall.Go();
		}
		else
		{
			transform.position += offset.normalized * step;
		}
	}
}
