/*
 * Lists tower reward tiers in a two-tab dynamic list. ClickTab parses the tab object's name.
 * SetTitle swaps the tab sprites, and SetDatas loads the "point30" or "point45" key list from
 * ClientCopter.pointDic and passes it to InitData. For each row drawn, SetOneItem builds the title
 * from the row index and fills drop slots from ClientDropData's award info for that key. Release
 * releases both sprite arrays through GameTools.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_TowerChengJiuManager : DynamicListManagerBase
{

    public UISprite[] tabBgSprites;
    public UISprite[] tabFontSprites;

    List<string> datas;
    #region 初始化

    void Awake()
    {
        base.Awake();
    }

    public void Release()
    {
        GameTools.ReleaseUI(tabBgSprites);
        GameTools.ReleaseUI(tabFontSprites);
    }

    #endregion

    #region 私有方法

    // Update is called once per frame
    void Update()
    {
        base.DoUpdate();
    }

    #endregion

    public override void SetOneItem(DynamicListItemBase itemObj, object dataCtrl, int index)
    {
        base.SetOneItem(itemObj, dataCtrl, index);

        // The key comes from datas by index, not from dataCtrl, so SetDatas must have run first.
        string key = datas[index];

        GameUI_Ctrl_TowerChengjiuItem chengjiu = (GameUI_Ctrl_TowerChengjiuItem)itemObj;

        // The tier number is (index + 1) * 5: row 0 shows 5 and row 3 shows 20.
        chengjiu.nameLabel.text = "试炼之塔" + ((index + 1) * 5) +
            ClientLanguageData.Instance.GetLanguage(
                GameLanguage.LANG_131);

        TowerAwardInfoCtrl info = ClientDropData.Instance.GetTowerAwardCtrl(key);

        // Slots beyond info.names.Count are hidden. dropObjs and dropIconTexs need at least as
        // many entries as nameLabels, and counts and iconTexs are read at the same index as names.
        for (int i = 0; i < chengjiu.nameLabels.Length; i++)
        {
            if (i < info.names.Count)
            {
                chengjiu.dropObjs[i].SetActive(true);
                chengjiu.nameLabels[i].gameObject.SetActive(true);
                chengjiu.dropIconTexs[i].gameObject.SetActive(true);
                chengjiu.nameLabels[i].text = info.names[i] + "*" + info.counts[i];
                chengjiu.dropIconTexs[i].mainTexture = info.iconTexs[i];
            }
            else
            {
                chengjiu.dropObjs[i].SetActive(false);
                chengjiu.nameLabels[i].gameObject.SetActive(false);
                chengjiu.dropIconTexs[i].gameObject.SetActive(false);
            }
        }
    }

    public void ClickTab(GameObject obj)
    {
        // The tab object's name must be an integer, since int.Parse throws on anything else. Any
        // value other than 0 selects the second tab.
        int index = int.Parse(obj.name);

        SetTitle(index);

        SetDatas(index);
    }

    public void SetTitle(int index)
    {
        if (index == 0)
        {
            tabFontSprites[0].spriteName = "30Point_0";
            tabFontSprites[1].spriteName = "45Point_1";
            tabBgSprites[0].spriteName = "Ctrl_All_BiaoQian_Choose";
            tabBgSprites[1].spriteName = "Ctrl_All_BiaoQian_Nor";
        }
        else
        {
            tabFontSprites[0].spriteName = "30Point_1";
            tabFontSprites[1].spriteName = "45Point_0";
            tabBgSprites[0].spriteName = "Ctrl_All_BiaoQian_Nor";
            tabBgSprites[1].spriteName = "Ctrl_All_BiaoQian_Choose";
        }
    }

    public void SetDatas(int index)
    {
        if (index == 0)
        {
            datas = ClientCopter.Instance.pointDic["point30"];
        }
        else
        {
            datas = ClientCopter.Instance.pointDic["point45"];
        }

        // The keys are copied as objects in the same order as datas, which keeps list index and
        // key index aligned for SetOneItem.
        List<object> objs = new List<object>();
        foreach (string data in datas)
        {
            objs.Add(data);
        }

        this.InitData(objs, DynamicListManagerBase.CameraState.Top, 0);
    }
}
