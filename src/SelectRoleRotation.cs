/*
 * Drags on the role rotate it through step4; a press released with no drag in between counts as a
 * click and plays a role animation.
 */
using UnityEngine;

public class SelectRoleRotation : MonoBehaviour
{
    public CreatRoleStep4 step4;//旋转角色
    bool isClick = false;
    //角色旋转
    void OnDrag(Vector2 delta)
    {
        step4.SetRotation(delta);
        isClick = false;
    }
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            isClick = true;
        }
        else
        {
            //点击角色播放动画
            if (isClick)
            {
                isClick = false;
                step4.PlayerAnim();
            }
        }

    }
}
