/*
 * One row in the tower rank list, holding its reward count, rank label, rank sprite and
 * background. When flag is set, the next Update clears it and looks these widgets up among its
 * children, so the lookup runs once each time the flag is set.
 */
using UnityEngine;

public class GameUI_Ctrl_GropItem : MonoBehaviour
{
    public UILabel gemCountLabel;//宝石奖励的数量
    public UILabel rankPosLabel;//排名单位
    public UILabel infoLabel;//玩家信息
    public UISprite posSprite;// 排名排序
    public UITexture bgTex; //背景
    public bool flag;

    public void Release()
    {
        posSprite = null;
        bgTex = null;
    }

    void Start()
    {
    }

    void Update()
    {
        if (flag)
        {
            flag = false;
            BindChildWidgets();
        }
    }

    private void BindChildWidgets()
    {
        UILabel[] labels = gameObject.GetComponentsInChildren<UILabel>();
        foreach (var label in labels)
        {
            // Labels are matched by exact name and any others are ignored; if two share a name,
            // the last one found wins.
            if (label.name.Equals("LabelName"))
                infoLabel = label;
            else if (label.name.Equals("LabelPos"))
                rankPosLabel = label;
            else if (label.name.Equals("LabelCount"))
                gemCountLabel = label;
        }

        UITexture[] texs = gameObject.GetComponentsInChildren<UITexture>();
        foreach (var tex in texs)
        {
            // The background is the first child texture whose local x scale is above 50.
            if (tex.transform.localScale.x > 50)
            {
                bgTex = tex;
                break;
            }
        }

        // Takes the first UISprite found, which can sit on this object itself.
        posSprite = gameObject.GetComponentInChildren<UISprite>();
    }
}
