/*
 * Fills the grab screen from GameMedal's temporary state. Init shows one row per opponent in
 * tempEnemyArray, hides spare rows, fills each row's card icons, and shows the clicked medal's
 * level, name image and description. RefreshItems asks the medal UI for a new opponent list for
 * the same chip, and ClickClose hides this screen and returns to the medal main panel. Awake
 * publishes the component through the static instance so other code can reach it.
 */
using UnityEngine;

public class GameUI_Ctrl_GrabManager : MonoBehaviour
{
    //夺取界面下的 加载的管理数据类
    public static GameUI_Ctrl_GrabManager instance;

    public GameUI_Ctrl_GrabItem[] items;
    public UILabel levelLabel;
    public UILabel descLabel;
    public UITexture iconTex;
    public UITexture nameTex;

    public int medalFragmentIndex;
    public string medalId;

    void Awake()
    {
        // The most recently awakened manager becomes the shared instance.
        instance = this;
    }

    public void Release()
    {
        iconTex.mainTexture = null;
        iconTex = null;
        nameTex.mainTexture = null;
        nameTex = null;

        for (int i = 0; i < items.Length; i++)
            items[i].Release();
    }

    void Update()
    {
    }

    // 展示夺取界面
    public void Init()
    {
        // Makes this object the target of the medal UI's btMsg.
        GameUI_Medal.Ins.btMsg.target = gameObject;
        //复制数据的逻辑
        for (int i = 0; i < items.Length; i++)
        {
            GameUI_Ctrl_GrabItem item = items[i];
            // Rows past the opponent count, or every row when the array is null, are hidden; with
            // 5 rows and 3 opponents, rows 3 and 4 are hidden.
            if (GameMedal.Instance.tempEnemyArray != null && i < GameMedal.Instance.tempEnemyArray.Length)
            {
                item.gameObject.SetActive(true);
                ServerMedalEnemy data = GameMedal.Instance.tempEnemyArray[i];
                item.nameLabel.text = data.name;
                item.levelLabel.text = "LV." + data.level.ToString();

                for (int j = 0; j < item.iconBgSprites.Length; j++)
                {
                    // Slot j is filled only if the opponent has a card at j; iconTexs needs at
                    // least as many entries as iconBgSprites. The frame sprite comes from quality,
                    // so quality 3 gives "Quality_3".
                    if (j < data.cardIds.Length)
                    {
                        item.iconBgSprites[j].gameObject.SetActive(true);
                        item.iconTexs[j].gameObject.SetActive(true);
                        ClientCardCtrl cardCtrl = ClientCardData.Instance.GetClientCardCtrl(data.cardIds[j]);
                        item.iconTexs[j].mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(cardCtrl.icon);
                        item.iconBgSprites[j].spriteName = "Quality_" + cardCtrl.quality;
                    }
                    else
                    {
                        item.iconBgSprites[j].gameObject.SetActive(false);
                        item.iconTexs[j].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        // 对应符石界面上被点击的那个符石信息()
        levelLabel.text = "Lv." + GameMedal.Instance.tempClickMedal.level;
        nameTex.mainTexture = HxSingleton<HxIO>.Ins.LoadMedal("name" + GameMedal.Instance.tempClickMedal.id, false);
        descLabel.text = GameMedal.Instance.tempClickMedal.data.desc;
    }

    // 点击 换一批 刷新列表的执行 刷新数据的方法(**)
    public void RefreshItems()
    {
        // Only requests a new list; this method redraws no rows itself.
        GameUI_Medal.Ins.GetMedalList(GameMedal.Instance.tempClickChipId);
    }

    // 第七个界面的关闭执行
    public void ClickClose()
    {
        gameObject.SetActive(false);
        GameUI_Medal.Ins.ShowMainPanel();
    }
}
