/*
 * Data-only component: public fields for one shot's view size, speed, camera position, focus
 * offset, duration (default 1) and an Evn.
 */
using UnityEngine;

public class AxShot : MonoBehaviour 
{
    public float ViewSize;
    public float Speed;

    public Vector3 CameraPos = Vector3.zero;
    public Vector3 FocusOffset = Vector3.zero;
    public float Duration = 1.0f;
    public Evn ActionOverCall = new Evn();
}
