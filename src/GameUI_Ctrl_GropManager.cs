/*
 * Shows a tabbed list of tower rank rewards. ClickTab reads the tab index from the clicked
 * object's name, SetTitle highlights that tab, and SetData loads the matching group from
 * ClientCopter.towerGroupDic and fills the rows. The top three rows show a rank sprite on the
 * TowerRank1 background, and the others show a numeric rank on TowerRank2.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_GropManager : MonoBehaviour
{
    public GameUI_Ctrl_GropItem[] items;

    public UISprite[] tabBgSprites;
    public UISprite[] tabFontSprites;
    private List<int> datas;

    void Start()
    {
    }

    public void Release()
    {
        GameTools.ReleaseUI(tabBgSprites);
        GameTools.ReleaseUI(tabFontSprites);
        for (int i = 0; i < items.Length; i++)
            items[i].Release();
    }

    void Update()
    {
    }

    public void ClickTab(GameObject obj)
    {
        // The tab object's name must be a whole integer such as "2".
        int index = int.Parse(obj.name);
        SetTitle(index);
        SetData(index);
    }

    public void SetTitle(int index)
    {
        for (int i = 0; i < tabFontSprites.Length; i++)
        {
            if (i == index)
            {
                // The chosen tab's font sprite ends in "_0" and the others end in "_1"; choosing 1
                // gives "0_1", "1_0", "2_1". tabBgSprites needs at least as many entries as
                // tabFontSprites.
                tabFontSprites[i].spriteName = i.ToString() + "_0";
                tabBgSprites[i].spriteName = "Ctrl_All_BiaoQian_Choose";
            }
            else
            {
                tabFontSprites[i].spriteName = i.ToString() + "_1";
                tabBgSprites[i].spriteName = "Ctrl_All_BiaoQian_Nor";
            }
        }
    }

    public void SetData(int index)
    {
        string key = string.Empty;
        // Tabs 0, 1 and 2 map to group30, group50 and group70; any other index, including a
        // negative one, maps to group100.
        if (index == 0) key = "group30";
        else if (index == 1) key = "group50";
        else if (index == 2) key = "group70";
        else key = "group100";
        datas = ClientCopter.Instance.towerGroupDic[key];

        for (int i = 0; i < items.Length; i++)
        {
            GameUI_Ctrl_GropItem item = items[i];
            if (i < 3)
            {
                item.bgTex.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("TowerRank1");
                item.posSprite.gameObject.SetActive(true);
                item.rankPosLabel.gameObject.SetActive(false);
                item.posSprite.spriteName = "RankNum" + (i + 1);
            }
            else
            {
                item.bgTex.mainTexture = HxSingleton<HxIO>.Ins.LoadOther("TowerRank2");
                item.posSprite.gameObject.SetActive(false);
                item.rankPosLabel.gameObject.SetActive(true);
                item.rankPosLabel.text = (i + 1).ToString();
            }

            // The group list needs at least as many entries as items; row i shows datas[i], so 500
            // appears as "X500".
            item.gemCountLabel.text ="X"+ datas[i].ToString();
        }
    }
}
