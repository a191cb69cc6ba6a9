/*
 * Drives the level-up award panel, which OpenUI toggles. Opening plays a 0.7 s BounceIn scale of
 * the frame, and closing plays a 0.15 s linear scale-down. Reward rows are built only when the
 * open tween finishes and calls TweenOverToCallShowContent by name. That method clones the item
 * prefab once per entry in GameLevelUp.Instance.datas and fills each row's level, claim buttons
 * and award cards. The close tween calls TweenOverToCallCloseAll by name to hide the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_AwardLevelUp : GameUI
{
    public TweenScale UiKuangScale;
    public GameObject UiPanelAward;
    public GameObject UiTabelAwardList;
    public Transform UiTabelAwardItem;

    public override void OpenUI(GameUIType _type)
    {
        
        base.OpenUI(_type);
        // Toggles on beOpen, which is inherited from GameUI, so calling OpenUI while the panel is
        // open closes the frame instead.
        BeClick();
    }
    private void BeClick()
    {
        //开或关,点击activities处
        if (beOpen == true)
        {
            KuangClose();
        }
        else
        {
            KuangOpen();
        }
    }

    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        IconDisAppear();
        KuangClose();
        GameUI_MainManager.uiManager.nowType = GameUIType.NONE;
    }
    //--------------------------------------第一步--------
    //注意这里，beOpen在这里是否为开关的状态。
    private void KuangOpen()
    {
        // Rows from an earlier open (closed by toggle or CloseUI) go before a new set is built.
        DeleteTabelAwardList();
        beOpen = true;
        UiPanelAward.SetActive(true); 
        UiKuangScale.gameObject.SetActive(true);
        UiKuangScale.from = new Vector3(0.01f, 0.01f, 1.0f);
        UiKuangScale.to = new Vector3(1.0f, 1.0f, 1.0f);
        // This is a method name held as a string, so renaming TweenOverToCallShowContent breaks
        // the callback without any compile error.
        UiKuangScale.callWhenFinished = "TweenOverToCallShowContent";
        UiKuangScale.method = UITweener.Method.BounceIn;
        UiKuangScale.duration = .7f;
        // Reset returns the tween to its from value, so the scale-up always starts at 0.01, even
        // after a close was left midway.
        UiKuangScale.Reset();
        UiKuangScale.Play(true);
    }
    //--------------------------------------第二步--------
    //注意这里，beOpen在这里是否为开关的状态。
    private void KuangClose()
    {
        beOpen = false;
        // Reverses the open tween, scaling from 1 down to 0.01. TweenOverToCallCloseAll then hides
        // the panel and the frame.
        UiKuangScale.to = new Vector3(0.01f, 0.01f, 1.0f);
        UiKuangScale.from = new Vector3(1.0f, 1.0f, 1.0f);
        UiKuangScale.Reset();
        UiKuangScale.Play(true);
        UiKuangScale.callWhenFinished = "TweenOverToCallCloseAll";
        UiKuangScale.method = UITweener.Method.Linear;
        UiKuangScale.duration = .15f;
    }

    //------------------------------------第三步--
    private void TweenOverToCallShowContent()
    {
        UiTabelAwardList.SetActive(true);
        // Rows are created only here, once the frame has finished scaling up. Reposition then lays
        // the new clones out in the table.
        CreatTableAwardList(GameLevelUp.Instance.datas);
        UiTabelAwardList.GetComponent<UITable>().Reposition();
        GameUI_MainManager.uiManager.beLock = false;
    }
    //------------------------------------第三步--
    private void TweenOverToCallCloseAll()
    {

        UiPanelAward.SetActive(false);
        UiKuangScale.gameObject.SetActive(false);
    }
    private void IconDisAppear()
    {
        UiTabelAwardList.SetActive(false);
    }
    
    private void AwardPanelCloseClick()
    {
        // Rows are destroyed here as well as in KuangOpen, so closing with this button leaves the
        // table empty.
        DeleteTabelAwardList();
        CloseUI(GameUIType.NONE);
    }

    //创建奖励活动table和对应的item.
    public void CreatTableAwardList(List<GameLevelUpCtrl> levelUps)
    {
        foreach (GameLevelUpCtrl item in levelUps)
        {
            //创建一个prefab的克隆体
            //******************************************
            //注意这里location中的值是item prefab的啊
            //******************************************
            Transform awardClone = Instantiate(UiTabelAwardItem, UiTabelAwardItem.position, UiTabelAwardItem.rotation) as Transform;
            // Parenting keeps the world transform, so the local position and scale are reset to
            // put each clone at the table origin at unit scale before Reposition arranges them.
            awardClone.parent = UiTabelAwardList.transform;
            awardClone.localPosition = new Vector3(0f, 0f, 0f);
            awardClone.localScale = new Vector3(1f, 1f, 1f);
            //****************************************
            //职责：设置等级，设置是否可以领取，设置奖品icon和数量
            CreatTableAwardListToSetLevelAndCanGetOrNot(awardClone,item);
            CreatTableAwardListToSetAwardCount(awardClone,item);
            
        }
    }
    //设置等级，设置是否可以领取
    private void CreatTableAwardListToSetLevelAndCanGetOrNot(Transform awardClone,GameLevelUpCtrl levelUp)
    {
        awardClone.FindChild("LabelLevel").GetComponent<UILabel>().text = levelUp.level.ToString();
        //****************************************
        //注意这里打右面那句话，这里将self rename ! 通过克隆体
        if (levelUp.level < 10)
        {
            awardClone.name = "00" + levelUp.level.ToString();
        }
        else if (levelUp.level >= 10 && levelUp.level < 100)
        {
            awardClone.name = "0" + levelUp.level.ToString();
        }
        else
        {
            awardClone.name = levelUp.level.ToString();
        }
        //---------------------------------------------------------
        GameUI_AwardItem awardItem = awardClone.GetComponent<GameUI_AwardItem>();
        // A claimed level hides button 0 and shows button 2, and an unclaimed level shows button
        // 0. If the clone has no GameUI_AwardItem, the buttons stay as they are in the prefab.
        if (levelUp.haveGot == true)
        {
            if (awardItem == null)
            {
                return;
            }
            awardItem.ButtonsToGet[0].gameObject.SetActive(false);
            awardItem.ButtonsToGet[2].gameObject.SetActive(true);
        }
        else
        {
             
            if (awardItem == null)
            {
                
                return;
            }
            awardItem.ButtonsToGet[0].gameObject.SetActive(true);
        }

    }
    //设置奖品图标和数量
    private void CreatTableAwardListToSetAwardCount(Transform awardClone,GameLevelUpCtrl levelUp)
    {
        // Each award item fills CardsTrans[i]. An entry with more items than there are card slots
        // (3 by default) throws IndexOutOfRangeException.
        for (int i = 0; i < levelUp.items.Length; i++)
        {
            awardClone.GetComponent<GameUI_AwardItem>().CardsTrans[i].FindChild("Card").GetComponent<UITexture>().mainTexture = HxIO.Ins.LoadSolravioTexture("Award",levelUp.items[i].iconName);
            awardClone.GetComponent<GameUI_AwardItem>().CardsTrans[i].FindChild("Label").GetComponent<UILabel>().text = levelUp.items[i].count.ToString();
        }
    }


    //删除所有的table和对应的item.
    private void DeleteTabelAwardList()
    {
        // Destroy is deferred until the end of the frame, so childCount does not shrink during the
        // loop and indexing by i reaches every child.
        for (int i = 0; i < UiTabelAwardList.transform.childCount; i++)
        {
            Destroy(UiTabelAwardList.transform.GetChild(i).gameObject);
        }
        System.GC.Collect();
    }


}
