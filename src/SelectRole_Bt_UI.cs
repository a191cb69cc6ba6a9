/*
 * One selectable role. SelectRole shows its model, sets the sex icon, resets the rotation and
 * plays a random idle, while both unselect methods just hide the model.
 */
using UnityEngine;

public class SelectRole_Bt_UI : MonoBehaviour
{
    /// <summary>
    /// 选择角色按钮上id与roleigd表ID的一一对应
    /// 定义为：
    /// 0：勇士女1,1：勇士男1,2：勇士女2（暗杀者）,3：勇士男2（高级）
    /// 4：猎手女1,5：猎手男1,6：猎手女2（小魔女）,7：猎手男2（猎魔人）
    /// 8：契魂女1,9：契魂男1,10：契魂女2（秘术士）,11：契魂男2（死灵法师）
    /// </summary>
    public int Select_Role_ID = 0;

    public GameObject Role;
    public GameObject Role_Rota;
    public SexType Sex;
    public UISprite Sprite_Sex;

    public Transform Pos_Org;
    public Transform Pos_In;
    public Transform Pos_Out;
    public TweenPosition Tp_Role;

    //动画
    public Animation Role_Anim;


    public string ValueName;
    public string ValueAge;
    public string ValueInterest;

    void OnDestroy()
    {
        Role_Anim = null;
        Sprite_Sex = null;
    }

    /// <summary>
    /// 选择角色
    /// </summary>
    public void SelectRole()
    {
        Role.SetActive(true);

        // Any sex other than Girl shows the "boy" sprite.
        Sprite_Sex.spriteName = (Sex == SexType.Girl ? "girl" : "boy");
        Sprite_Sex.MakePixelPerfect();
        // Any rotation left over from dragging is cleared on each selection.
        Role_Rota.transform.localRotation = Quaternion.identity;

        // Random.Range with int bounds excludes 2, so Idle_2 and Idle_3 each have an even chance.
        int RoleAnimation = UnityEngine.Random.Range(0, 2);
        if (RoleAnimation == 1)
        {
            Role_Anim.CrossFade("Idle_2", 0.2f, PlayMode.StopAll);
        }
        else
        {
            Role_Anim.CrossFade("Idle_3", 0.2f, PlayMode.StopAll);
        }
        // Idle_1 is queued to start after the chosen idle finishes, so the role settles back into
        // its base idle.
        Role_Anim.CrossFadeQueued("Idle_1", 0.5f, QueueMode.CompleteOthers);
    }

    /// <summary>
    /// 选择另一个角色的时候，隐藏本角色
    /// </summary>
    public void UnSelectRole()
    {
        Role.SetActive(false);
    }

    /// <summary>
    /// 选择另一个角色的时候，上一个选择的角色的淡出效果播放完毕后
    /// </summary>
    public void UnSelectRoleOver()
    {
        Role.SetActive(false);
    }

    /// <summary>
    /// 点击角色触发事件
    /// </summary>
    public void PlayerAnim()
    {
        // Same random idle as SelectRole, without showing the model or resetting the rotation.
        int RoleAnimation = UnityEngine.Random.Range(0, 2);
        if (RoleAnimation == 1)
        {
            Role_Anim.CrossFade("Idle_2", 0.2f, PlayMode.StopAll);
        }
        else
        {
            Role_Anim.CrossFade("Idle_3", 0.2f, PlayMode.StopAll);
        }
        Role_Anim.CrossFadeQueued("Idle_1", 0.5f, QueueMode.CompleteOthers);
    }
}
