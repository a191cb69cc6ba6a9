/*
 * Pins the object to edges of a Camera2D view. Once per Cycle, counted by adding fixedDeltaTime in
 * each LateUpdate, it copies the position, lets each listed mode overwrite one axis with a camera
 * edge plus that axis of Offset, and writes the result back; unlisted axes keep their values.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 随系统将UI摆放到 固定大小的UI 框系统可视范畴
/// </summary>
[ExecuteInEditMode()]
public class UILayout : MonoBehaviour 
{

    public enum LayoutMode
    {
        Top,
        Left,
        Down,
        Right
    }

    public Camera2D TargetCamera;

    public List<LayoutMode> MODE = new List<LayoutMode>();
   

    public Vector3 Offset = Vector3.zero;

    Vector3 ANCHOR = Vector3.zero;

    /// <summary>
    /// Starting at Cycle makes the first LateUpdate apply the layout at once.
    /// </summary>
    float mTime = 1;

    float Cycle = 1f;

    void Start()
    {
    }

    void LateUpdate()
    {
        mTime += Time.fixedDeltaTime;

        if (mTime >= Cycle)
        {
            ANCHOR = transform.position;

            for (int i = 0; i < MODE.Count; i++)
            {
                CheckMode(MODE[i]);
            }

            transform.position = ANCHOR;
        
            mTime = 0;
        }
    }

    private void CheckMode(LayoutMode mode)
    {
        if (TargetCamera == null)
        {
            return;
        }

        switch (mode)
        {
            case LayoutMode.Top:

                // With the camera at y 0 and viewHeight 960, Top gives y 480 plus Offset.y; a Down
                // listed later in MODE would overwrite it.
                ANCHOR.y = TargetCamera.Top.y + Offset.y;

                break;

            case LayoutMode.Down:

                ANCHOR.y = TargetCamera.Down.y + Offset.y;

                break;

            case LayoutMode.Left:

                ANCHOR.x = TargetCamera.Left.x + Offset.x;

                break;

            case LayoutMode.Right:

                ANCHOR.x = TargetCamera.Right.x + Offset.x;

                break;

        }
    }

 
}
