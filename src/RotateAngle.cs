/*
 * Spins the object each frame by Angle degrees per second.
 */
using UnityEngine;

public class RotateAngle : MonoBehaviour
{
	public Vector3 Angle = Vector3.zero;


	void LateUpdate ()
	{
        Vector3 step = Angle * Time.deltaTime;


        transform.Rotate(step);
	}
}
