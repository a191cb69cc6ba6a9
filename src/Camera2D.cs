/*
 * Fits an orthographic camera to a fixed design size and exposes the visible width and height that
 * result. While Check is set, each Update runs CheckSize, which picks the orthographic size,
 * derives viewWidth and viewHeight, and scales Cartian to cover them. The edge properties and the
 * layout components read these values, so they reflect the most recent Update.
 */
using UnityEngine;

[ExecuteInEditMode()]

public class Camera2D : HxSingleMono<Camera2D> 
{
    public Camera MainCamera;

    public float BaseHeight = 960;

    public float BaseWidth = 640;

    public float pixW;

    public float pixH;


    //比例系数
    public float Scale = 1;


    public bool Check = true;

    private Ticker Timer = new Ticker();

    public void NewReady()
    {
        NewIns = this;
    }

    void Start()
    {
        
    }
    #region 可视区域的大小
    public float ViewWidth 
    {
        get { return viewWidth; }
    }

    public float ViewHeight 
    {
        get { return viewHeight; }
    }
    private float baseAspect;
    private float screenAspect;
    private float viewWidth;
    private float viewHeight;
    public Transform Cartian;

    /// <summary>
    /// On a screen wider than the design ratio, the design height fills the view; otherwise the
    /// size is chosen from BaseWidth. At 1920x1080 pixels the aspect exceeds 640/960, so
    /// orthographicSize is 480, viewHeight is 960 and viewWidth is 480*2*1920/1080, about 1707.
    /// </summary>
    public void CheckSize()
    {
        baseAspect = BaseWidth / BaseHeight;

        screenAspect = MainCamera.pixelWidth / MainCamera.pixelHeight;

        if (screenAspect > baseAspect)
        {
            MainCamera.orthographicSize = BaseHeight / 2;
        }
        else
        {
            MainCamera.orthographicSize = (BaseWidth / screenAspect) / 2;
        }


        viewWidth = MainCamera.orthographicSize * 2 * MainCamera.pixelWidth / MainCamera.pixelHeight;

        viewHeight = MainCamera.orthographicSize * 2;

        if (Cartian != null)
        {
            Cartian.localScale = new Vector3(viewWidth, viewHeight, 1);
        }
    }

    #endregion

    void Update()
    {
        if (Check)
        {
            pixW = MainCamera.pixelWidth;

            pixH = MainCamera.pixelHeight;

            CheckSize();
        }
    }

    #region 方位简写

    /// <summary>
    /// Each edge property sets only its own axis, from the camera position and half the view size,
    /// and leaves the other coordinates at zero.
    /// </summary>
    public Vector3 Top
    {
        get
        {
            return new Vector3(0, MainCamera.transform.position.y + (viewHeight / 2), 0);
        }
    }

    public Vector3 Down
    {
        get
        {
            return new Vector3(0, MainCamera.transform.position.y - (viewHeight / 2), 0);
        }
    }

    public Vector3 Left
    {
        get
        {
            return new Vector3(MainCamera.transform.position.x - (viewWidth / 2), 0, 0);
        }
    }

    public Vector3 Right
    {
        get
        {
            return new Vector3(MainCamera.transform.position.x + (viewWidth / 2), 0, 0);
        }
    }

    #endregion

}
