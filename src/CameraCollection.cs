/*
 * Fits an orthographic camera to a base design size of BaseWidth by BaseHeight, then moves marker
 * objects onto the top and bottom edges of the view. Because of ExecuteInEditMode, Update also
 * runs in the editor, and while Check is true CheckSize runs again every frame.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class CameraCollection : MonoBehaviour
{
    public Camera TargetCamera;

    public float pixW = 0;
    public float pixH = 0;
    public float BaseHeight = 960;
    public float BaseWidth = 640;
    public UILabel Info;
    public float GapTime = 1f;
    public float mTime = 0;

    public List<GameObject> upObjs;
    public List<GameObject> downObjs;

    public bool Check = true;


    // Use this for initialization
    void Start()
    {

    }

    public void CheckSize()
    {
        // pixelWidth and pixelHeight are floats, so this is a real aspect ratio; 1136 by 640 gives
        // 1.775.
        float screenAspect = TargetCamera.pixelWidth / TargetCamera.pixelHeight;
        float baseAspect = BaseWidth / BaseHeight;

        // Screens wider than the base aspect (640 / 960, about 0.667) keep the full base height in
        // view. Narrower screens get a larger size so the whole base width stays visible: a
        // screenAspect of 0.5 gives 640 / 0.5 / 2 = 640.
        if (screenAspect > baseAspect)
        {
            TargetCamera.orthographicSize = BaseHeight / 2;
        }
        else
        {
            TargetCamera.orthographicSize = BaseWidth / screenAspect / 2;
        }

        // orthographicSize is half the visible height, so upObjs get +size and downObjs get -size
        // as their local y.
        foreach (var upObj in upObjs)
        {
            upObj.transform.localPosition = new Vector3(upObj.transform.localPosition.x, TargetCamera.orthographicSize, upObj.transform.localPosition.z);
        }

        foreach (var downObj in downObjs)
        {
            downObj.transform.localPosition = new Vector3(downObj.transform.localPosition.x, -TargetCamera.orthographicSize, downObj.transform.localPosition.z);
        }
    }
   
    // Update is called once per frame
    void Update()
    {

        if (Check)
        {
            mTime = 0;
            pixW = TargetCamera.pixelWidth;
            pixH = TargetCamera.pixelHeight;
            CheckSize();
        }
    }
}
