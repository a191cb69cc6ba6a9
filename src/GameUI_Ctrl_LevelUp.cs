/*
 * One level reward row. The first Init fills the level text, the icon's name and the reward slots
 * from data. Every Init then sets the claim state: a level above the player's shows the hidden
 * button, a claimed reward shows the tag and no button, and otherwise the normal claim button
 * shows.
 */
using UnityEngine;

public class GameUI_Ctrl_LevelUp : MonoBehaviour {

    public GameLevelUpCtrl data;

    public GameUI_Ctrl_LevelUpItem[] items;

    public GameObject btn_nor;
    public GameObject btn_Hide;

    /// <summary>
    /// Static parts are drawn only on the first Init; later calls refresh only the claim state, so
    /// changes to data.items after that are not shown.
    /// </summary>
    private bool first = true;

    public UILabel level;
    public UISprite tag;
    public GameObject icon;

    public void Init()
    {
        if (first)
        {
            level.text = data.level.ToString() + ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_44);

            // The icon object is named after the level, so level 10 names it "10".
            if (icon != null)
                icon.name = data.level.ToString();

            for (int i = 0; i < items.Length; i++)
            {
                // Slots past data.items get null, which makes the slot hide itself in its own
                // Init.
                if (i < data.items.Length)
                    items[i].item = data.items[i];
                else
                    items[i].item = null;

                items[i].Init();
            }
        }

        if (data.level > GamePlayer.Instance.data.playerLevel)
        {
            tag.enabled = false;

            btn_nor.SetActive(false);
            btn_Hide.SetActive(true);
        }
        else if (data.haveGot)
        {
            if (tag != null)
                tag.enabled = true;

            btn_nor.SetActive(false);
            btn_Hide.SetActive(false);
        }
        else
        {
            if (tag != null)
                tag.enabled = false;

            btn_nor.SetActive(true);
            btn_Hide.SetActive(false);
        }

        first = false;
    }

    public void Clear()
    {
        btn_nor = null;
        btn_Hide = null;
        level = null;
        tag = null;
        icon = null;

        for (int i = 0; i < items.Length; i++)
        {
            items[i].Clear();
        }
    }
}
