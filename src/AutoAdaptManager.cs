/*
 * Places two corner markers from the UI camera's pixel size. Awake takes the camera from the
 * shared UI manager and hands it to the viewport, then Start positions the corners, so that UI
 * manager must exist before this Awake runs.
 */
using UnityEngine;

public class AutoAdaptManager : MonoBehaviour {

    public Camera my3dCamera;
    public Transform topLeftTr;
    public Transform bottomRightTr;
    //相机视口
    public UIViewport viewPort;

    //屏幕像素宽；
    private float width;
    //屏幕像素高；
    private float height;
    //参考尺寸
    private float referenceSize;
    //原始尺寸
    private float oriScaleSize;
    Camera uiCamera;
    //初始化
    void Awake()
    {
        uiCamera = GameUI_MainManager.uiManager.uiCamera;
        viewPort.sourceCamera = uiCamera;
    }

    // Use this for initialization
    void Start () {     
        SetScreenSize();   
    }
	// Update is called once per frame

	void Update () {	
	}

    //获取并设置屏幕尺寸，作为参考值
    private void SetScreenSize()
    {
        width = uiCamera.pixelWidth;
        height = uiCamera.pixelHeight;
        referenceSize = height;//设置参考高度
        if (referenceSize < 960f)
        {
            referenceSize = 960f;
        }
        // Widths below 640 are raised to 640, so a 480-pixel camera gives x = ±320.
        if (width < 640f)
        {
            width = 640f;
        }

        // Whatever the camera height, the reference height ends as 960: a 1280x720 camera puts
        // topLeft at (-640, 480) and bottomRight at (640, -480).
        referenceSize = 960f;   //强制固定参考高度为960，防止极端高度情况下出错
        topLeftTr.localPosition = new Vector3(-width / 2f, referenceSize / 2f, 0f);
        bottomRightTr.localPosition = new Vector3(width / 2f, -referenceSize / 2f, 0f);
    }

}
