/*
 * Base component for a camera shot. It holds public settings (the Camera3D, view size, timing,
 * focus, position and rotation), an Evn and its own Echo. Run is virtual and empty here, so a
 * subclass such as MoveCameraTo supplies the action.
 */
using UnityEngine;

public class Shot : MonoBehaviour 
{
    public Camera3D MainFrame;

    public float ViewSize;

    public float ReadTime;
    public string ShotName = string.Empty;
    public Vector3 Focus = Vector3.zero;
    public Vector3 CameraPos = Vector3.zero;
    public Quaternion ToRotation;
    public float ActionTime = 1;
    public Evn ActionOverCall = new Evn();
    public Echo EchoSystem = new Echo(Echo.THREAD.Single);

	public virtual void Run () 
    {

	}
}
