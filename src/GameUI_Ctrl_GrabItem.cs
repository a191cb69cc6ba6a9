/*
 * One row in the grab list, holding an opponent's name, level and card icons that the grab manager
 * fills; its Grab handler checks stamina, then asks the medal UI to grab the clicked chip from
 * that row's opponent.
 */
using UnityEngine;

public class GameUI_Ctrl_GrabItem : MonoBehaviour
{
    //夺取界面下的 加载的数据类
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UITexture[] iconTexs;
    public UISprite[] iconBgSprites;
    public string medalId;
    public int chipIndex;

    void Start()
    {

    }

    void Update()
    {

    }

    public void Release()
    {
        // Each icon slot has its texture cleared before the reference itself is dropped.
        for (int i = 0; i < iconTexs.Length; i++)
        {
            iconTexs[i].mainTexture = null;
            iconTexs[i] = null;
        }
        for (int i = 0; i < iconBgSprites.Length; i++)
        {
            iconBgSprites[i] = null;
        }
    }

    // 点击夺取按钮的回调
    public void Grab(GameObject obj)
    {
        //网络请求夺取符石
        if (GamePlayer.Instance.data.sp <= 0)
        {
            // With sp at zero or below, the fast-buy panel for Bread opens and no grab request is
            // sent.
            GameUI_Con_Other_FastBuy.type = ItemUseType.Bread;
            GameUI_Con_Other_FastBuy.Ins.InstanceUIObj();
            return;
        }
        // The row index is the first character of the button's name, so only rows 0 to 9 work;
        // "2Btn" gives 2, which picks the opponent and is stored as tempClickIndex for the result
        // screen.
        int index = int.Parse(obj.name.Substring(0, 1));
        ServerMedalEnemy enemyData = GameMedal.Instance.tempEnemyArray[index];
        GameMedal.Instance.tempClickIndex = index;
        GameUI_Medal.Ins.GrabMedal(GameMedal.Instance.tempClickChipId, enemyData.roleId);
    }
}
