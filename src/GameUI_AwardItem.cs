/*
 * Holds the card slots and claim buttons of one level-award row, and asks GameLevelUp for that
 * row's reward when clicked.
 */
using UnityEngine;

public class GameUI_AwardItem : MonoBehaviour
{

    //ui card and message button
    public Transform[] CardsTrans = new Transform[3];
    public Transform[] ButtonsToGet = new Transform[3];


    /// <summary>
    /// The object's name is the zero-padded level set by GameUI_AwardLevelUp, so "007" parses to 7.
    /// A name that is not numeric makes int.Parse throw.
    /// </summary>
    private void ButtonCamGetClick()
    {
        //点击该按钮获取级别奖励
        GameLevelUp.Instance.GetLevelUpPrices(int.Parse(gameObject.name));
    }
}
