/*
 * Fills a stone display from the GameStone.allStonesDic entry for stoneId: name, level, value,
 * quality text, icon and property name. When the stone sits on a team, it also shows that team
 * card's name. Init ends by hiding the tag, and AddTag and RemoveTag toggle it. stoneId must be
 * set before Init.
 */
using UnityEngine;

public class GameUI_Ctrl_Stone : MonoBehaviour {

    public string stoneId;

    /// <summary>
    /// This field hides the name property that the component inherits, so this.name below is the
    /// label.
    /// </summary>
    public UILabel name;
    public UILabel stateName;
    public UILabel stateValue;
    public UILabel level;
    public UILabel proName;
    public UILabel proValue;
    public UILabel quality;

    public UISprite tag;
    public UITexture icon;

    public int index;
    public int baseIndex;

    public void Init()
    {
        GameStoneCtrl stoneCtrl = GameStone.Instance.allStonesDic[stoneId];

        this.name.text = stoneCtrl.name;
        this.level.text = stoneCtrl.level.ToString();

            proValue.text = stoneCtrl.val.ToString();

        // Five QuType values map to language entries. Any other quality leaves the previous text,
        // which matters when the display is reused.
        switch (stoneCtrl.quality)
        {
            case QuType.BAI:
                quality.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_23);
                break;
            case QuType.LV:
                quality.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_24);
                break;
            case QuType.LAN:
                quality.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_25);
                break;
            case QuType.ZI:
                quality.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_26);
                break;
            case QuType.CHENG:
                quality.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_27);
                break;
        }

        icon.mainTexture = HxSingleton<HxIO>.Ins.LoadStone(stoneCtrl.icon);

        // Only these seven property types get a name. Other types keep whatever proName showed
        // before.
        switch (stoneCtrl.type)
        {
            case GameProType.STRENGTH:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_1);
                break;
            case GameProType.INTELLIGENCE:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_2);
                break;
            case GameProType.ARTIFICE:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_3);
                break;
            case GameProType.CRYSTAL:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_21);
                break;
            case GameProType.PSTRIKE:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_12);
                break;
            case GameProType.MDEF:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_14);
                break;
            case GameProType.PDEF:
                proName.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_13);
                break;
        }

        // A teamIndex of -1 means the stone is on no team. Otherwise teamIndex indexes
        // GameTeam.teams, and both state labels are shown with that card's name.
        if(stoneCtrl.teamIndex != -1)
        {
            this.stateName.enabled = true;
            this.stateValue.enabled = true;
            stateValue.text = GameTeam.Instance.teams[stoneCtrl.teamIndex].card.data.name;
        }
        else
        {
            this.stateName.enabled = false;
            this.stateValue.enabled = false;
        }

        // Because Init always hides the tag, a caller that wants it shown must call AddTag after
        // Init.
        this.RemoveTag();

    }

    public void RemoveTag()
    {
        this.tag.enabled = false;
    }
    public void AddTag()
    {
        this.tag.enabled = true;

    }
}
