/*
 * Shows the outcome of a grab fight and a card-flip reward. Init reads the opponent from
 * GameMedal's tempEnemyArray at tempClickIndex, and picks the success or failure panels from
 * FightResultManager.isSuccess and GameMedal.hasGrabbedChip. ClickACard flips the chosen card with
 * a rotation tween whose face shows the first entry of ServerMedal's tempDropList, or gold when
 * there is none. When the tween ends, CheckResultData shows the drops and the coin amount.
 * GrabAgain repeats the grab against the same opponent after the same stamina check the grab row
 * uses.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_GrabResult : MonoBehaviour
{
    //第八个界面(夺取结果)
    public static GameUI_Ctrl_GrabResult Ins;

    public UITexture medalChipIconTex;
    public GameObject successTitleObj;
    public GameObject failureTitleObj;
    public GameObject successObj;
    public GameObject failureObj;
    public GameObject cardObj;

    public UILabel myNameLabel;
    public UILabel otherNameLabel;
    public UILabel myLevelLabel;
    public UILabel otherLevelLabel;
    public UILabel coinLabel;
    public UILabel expLabel;
    public UILabel jingliLabel;
    public UILabel medalChipCountLabel;

    public Material[] cardMaterials;
    public TweenScale[] cardScales;
    public TweenRotation[] rotations;

    public BoxCollider cardCollider;

    void Awake()
    {
        // The most recently awakened result screen becomes the shared instance.
        Ins = this;
    }

    public void Release()
    {
        medalChipIconTex.material = null;
        medalChipIconTex = null;
        for (int i = 0; i < cardMaterials.Length; i++)
        {
            cardMaterials[i].mainTexture = null;
            cardMaterials[i] = null;
        }
    }

    // 展示夺取结果界面
    public void Init()
    {
        myNameLabel.text = GamePlayer.Instance.data.playerName;
        myLevelLabel.text = GamePlayer.Instance.data.playerLevel.ToString();
        otherNameLabel.text = GameMedal.Instance.tempEnemyArray[GameMedal.Instance.tempClickIndex].name;
        otherLevelLabel.text = GameMedal.Instance.tempEnemyArray[GameMedal.Instance.tempClickIndex].level.ToString();
        // A lost fight hides the cards; a won fight shows them, and hasGrabbedChip still decides
        // between the success and failure text.
        if (HxSingleton<FightResultManager>.Ins.isSuccess)
        {
            successTitleObj.SetActive(true);
            failureTitleObj.SetActive(false);
            // The card collider starts off here and is turned on again by ClickACard.
            cardCollider.enabled = false;
            cardObj.SetActive(true);
            if (GameMedal.Instance.hasGrabbedChip)
            {
                //夺取成功出现的文字显示
                successObj.SetActive(true);
                failureObj.SetActive(false);
                // The chip id is split on '_' and the number after it is reduced by one to build
                // the icon id; chip "m5_3" gives "icm5_2". The second part must parse as an
                // integer.
                int index = int.Parse(GameMedal.Instance.tempClickChipId.Split('_')[1]);
                string iconid = "ic" + GameMedal.Instance.tempClickChipId.Split('_')[0] + "_" + (index - 1);

                medalChipIconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadMedal(iconid, false);
                medalChipCountLabel.text = "X1";

            }
            else
            {
                // 失败的文字显示
                successObj.SetActive(false);
                failureObj.SetActive(true);
            }
        }
        else
        {
            successTitleObj.SetActive(false);
            failureTitleObj.SetActive(true);
            successObj.SetActive(false);
            failureObj.SetActive(true);
            cardObj.SetActive(false);
        }
        // Stamina is shown as -1 and coin as +0; CheckResultData later overwrites the coin label
        // with the real amount, while exp comes from tempAddExp.
        jingliLabel.text = "-1";
        coinLabel.text = "+0";
        expLabel.text = "+" + ServerMedal.Instance.tempAddExp;
    }

    // 点击某一张卡牌执行的方法(进行旋转动作并且展示获得的结果)
    public void ClickACard(GameObject obj)
    {
        cardCollider.enabled = true;
        // The card index is the fifth character of the clicked object's name, so "Card2" gives 2;
        // an index with no matching rotation makes the loop do nothing.
        int index = int.Parse(obj.name.Substring(4, 1));
        for (int i = 0; i < rotations.Length; i++)
        {
            if (i == index)
            {
                // A null or empty drop list shows the gold texture with an empty id; otherwise
                // only the first drop is shown.
                if (ServerMedal.Instance.tempDropList == null || ServerMedal.Instance.tempDropList.Count == 0)
                {
                    cardMaterials[i].mainTexture = GameTools.GetDropTextureClient(DropType.GOLD, string.Empty);
                }
                else
                {
                    GameDropCtrl ctrl = ServerMedal.Instance.tempDropList[0];
                    cardMaterials[i].mainTexture = GameTools.GetDropTextureClient(ctrl.type, ctrl.id);                    
                }
                // The angle is set to zero and the tween runs from 0 to 180 degrees about Y, so
                // each flip starts from the same pose.
                rotations[i].transform.eulerAngles = new Vector3(0f, 0f, 0f);
                rotations[i].from = new Vector3(0f, 0f, 0f);
                rotations[i].to = new Vector3(0f, 180f, 0f);
                rotations[i].enabled = true;
                // Added once: a handler left from an earlier flip is taken off first.
                rotations[i].onFinished -= OnPlayFinished;
                rotations[i].onFinished += OnPlayFinished;
                // Reset rewinds the tween so Play(true) runs it forward from the start.
                rotations[i].Reset();
                rotations[i].Play(true);
                break;
            }
        }
    }

    // 翻牌动画播放完毕
    public void OnPlayFinished(UITweener myTween)
    {
        //播放获得的效果
        CheckResultData();

        // After the reveal, every card's scale tween is stopped, not only the flipped one.
        foreach (var tween in cardScales)
            tween.enabled = false;

    }

    //显示翻牌所获得奖励的文字效果
    public void CheckResultData()
    {
        GameDropCtrl drop = new GameDropCtrl();
        drop.count = ServerMedal.Instance.tempAddCoin;
        drop.type = DropType.GOLD;

        // When the list is missing or empty the coin reward is added as a gold drop so ShowDrops
        // has something to display.
        if (ServerMedal.Instance.tempDropList == null)
            ServerMedal.Instance.tempDropList = new List<GameDropCtrl>();
        if (ServerMedal.Instance.tempDropList.Count == 0)
            ServerMedal.Instance.tempDropList.Add(drop);

        GameTools.ShowDrops(ServerMedal.Instance.tempDropList, transform);

        // Overwrites the "+0" that Init set with the plain coin amount.
        coinLabel.text = ServerMedal.Instance.tempAddCoin.ToString();
    }

    public void ClickClose()
    {
        // The fight type is reset to None before the screen hides.
        HxSingleton<FightResultManager>.Ins.types = FightType.None;
        gameObject.SetActive(false);
    }

    // 再次夺取的方法(隐藏该界面-->GameUI_Medal加载第七个界面)
    public void GrabAgain()
    {
        // Same stamina check as the grab row: with sp at zero or below, fast-buy for Bread opens
        // and no grab is sent.
        if (GamePlayer.Instance.data.sp <= 0)
        {
            GameUI_Con_Other_FastBuy.type = ItemUseType.Bread;
            GameUI_Con_Other_FastBuy.Ins.InstanceUIObj();
            return;
        }
        GameUI_Medal.Ins.GrabMedal(GameMedal.Instance.tempClickChipId, GameMedal.Instance.tempEnemyArray[GameMedal.Instance.tempClickIndex].roleId);
    }
}
