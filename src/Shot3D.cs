/*
 * Data component. CameraShow3D.ReadShot uses its From and To as start and end local positions.
 */
using UnityEngine;

public class Shot3D : MonoBehaviour 
{
    public float Delay = 0;
    public float Duration = 1;
    public Vector3 From = Vector3.zero;
    public Vector3 To = Vector3.zero;
}
