/*
 * On each late update, sets the child camera's local offset, sets the rig's rotation from the
 * Euler angles, and moves the rig onto the target if there is one.
 */
using UnityEngine;

public class ViewCamera : MonoBehaviour
{
    public Camera CurrentCamera;
	public Transform LookAtTarget;
	public Vector3 Offset = Vector3.zero;
	public Vector3 Angle = Vector3.zero;
	public void LateUpdate()
	{
		CheckOffset();
		CheckAngle();
		if(LookAtTarget!=null)
			this.transform.position = LookAtTarget.position;
	}
	public void CheckOffset()
	{
		CurrentCamera.transform.localPosition = Offset;
	}
	public void CheckAngle()
	{
		this.transform.rotation = Quaternion.Euler(Angle);
	}
}
