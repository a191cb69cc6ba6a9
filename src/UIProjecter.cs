/*
 * Maps a Transform seen by the view camera to the world point at the same screen position under
 * the main camera, flattened to z = 0. The view camera can be swapped for another one and put
 * back.
 */
using UnityEngine;

public class UIProjecter : HxSingleMono<UIProjecter>
{
    public Camera MAINCAMERA;
    public Camera VIEWCAMERA;

    /// <summary>
    /// 备份摄像机
    /// </summary>
    Camera backupCamera;
    /// <summary>
    /// 找到屏幕相等的世界位置
    /// </summary>s
    /// <param name="Anchor"></param>
    /// <returns></returns>
    Vector3 screen = Vector3.zero;
    public Vector3 Calculate(Transform Anchor)
    {
        Vector3 pos = Anchor.position;
        pos.Scale(new Vector3(1f, 1f, 0f));
        // Returns the previous result when the anchor's flattened position equals it, and also
        // when VIEWCAMERA is null.
        if (screen == pos)
            return screen;
        if (VIEWCAMERA == null)
        {
            Debug.LogError("VIEWCAMERA: is Null");
            return screen;
        }
        Vector3 screenPoint = VIEWCAMERA.WorldToScreenPoint(Anchor.position);
        screen = MAINCAMERA.ScreenToWorldPoint(screenPoint);
        screen.Scale(new Vector3(1f, 1f, 0f));
        return screen;
    }
    public void SwitchViewCamera(Camera camera)
    {
        // Only one camera is kept as backup, so Close must be followed by Open before switching
        // again.
        backupCamera = VIEWCAMERA;
        VIEWCAMERA = camera;
    }
    public void ReturnViewCamera()
    {
        VIEWCAMERA = backupCamera;
    }
    public void Open()
    {
        ReturnViewCamera();
        VIEWCAMERA.enabled = true;
    }
    public void Close()
    {
        VIEWCAMERA.enabled = false;
        SwitchViewCamera(HxSingleMono<SkillArena>.Ins.SkillCamera);
    }

    public void BossMode()
    {
        this.VIEWCAMERA.enabled = false;
        HxSingleMono<PetInfoLayer>.Ins.Hide();
    }
    public void BattleMode()
    {
        this.VIEWCAMERA.enabled = true;
        HxSingleMono<PetInfoLayer>.Ins.Show();
    }
}
