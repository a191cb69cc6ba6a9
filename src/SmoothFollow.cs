using UnityEngine;

/// <summary>
/// Follows target from behind at height and distance, turned by Rotate degrees; the distance
/// closes in from startDis. Rotation and height are damped.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float startDis = 10f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;
	public float Rotate = 0f;

	void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		Quaternion turn = Quaternion.Slerp(Quaternion.Euler(0f, transform.eulerAngles.y, 0f), Quaternion.Euler(0f, target.eulerAngles.y + Rotate, 0f), rotationDamping * Time.deltaTime);
		float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
		startDis = Mathf.Lerp(startDis, distance, Time.deltaTime);
		Vector3 pos = target.position - turn * Vector3.forward * startDis;
		pos.y = y;
		transform.position = pos;
		transform.LookAt(target);
	}
}
