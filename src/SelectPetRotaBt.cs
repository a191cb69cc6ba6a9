/*
 * While the button is held, each frame asks the pet selection screen to rotate the pet in the
 * direction set by isLeft; release stops it.
 */
using UnityEngine;

/// <summary>
/// 选择初始宠物，界面上的旋转按钮
/// </summary>
public class SelectPetRotaBt : MonoBehaviour
{
    bool isRota = false;
    public bool isLeft = true;


    void Update()
    {
        if (isRota)
        {
            GameUI_GameSelectPet.Ins.PetRotationPress(isLeft);
        }
    }

    void OnPress(bool isPress)
    {
        if (isPress)
        {
            isRota = true;
        }
        else
        {
            isRota = false;
        }
    }
}
