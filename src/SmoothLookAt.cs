/*
 * Each LateUpdate slerps a damping × deltaTime share of the way toward facing target; at damping 6
 * and 60 fps, that is a tenth of the way per frame.
 */
using UnityEngine;

/// <summary>
/// Turns towards target, damped.
/// </summary>
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping = 6f;

	void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, damping * Time.deltaTime);
	}
}
