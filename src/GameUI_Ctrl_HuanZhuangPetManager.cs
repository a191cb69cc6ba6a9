/*
 * Fills a pet detail panel from the card keyed by petId in GameCards: star, name, three stats,
 * derived attack, defence and total, a quality frame, a model texture and up to four luck names.
 * petId must be set before Init.
 */
using UnityEngine;

public class GameUI_Ctrl_HuanZhuangPetManager : MonoBehaviour {


    public string petId;
    public UILabel star;
    public UILabel name;
    public UILabel str;
    public UILabel ini;
    public UILabel aft;
    public UISprite kuang;
    public UITexture icon;

    public UILabel[] yuan;
    public UILabel att;
    public UILabel def;
    public UILabel all;


	public void Init ( )
    {
        GameCardCtrl pet = GameCards.Instance.dic[petId];
        star.text = pet.star.ToString();
        name.text = pet.data.name.ToString();
        str.text = pet.strength.ToString();
        ini.text = pet.intelligence.ToString();
        aft.text = pet.artifice.ToString();

        // Derived values are strength times 20, intelligence times 20 and strength times 100;
        // strength 12 and intelligence 9 give 240, 180 and 1200.
        att.text = (pet.strength * 20).ToString();
        def.text = (pet.intelligence * 20).ToString();
        all.text = (pet.strength * 100).ToString();


        // A quality outside these five cases leaves the frame sprite unchanged.
        switch (pet.quality)
        {
            case QuType.BAI:
                kuang.spriteName = "baise";
                break;
            case QuType.LV:
                kuang.spriteName = "lvse";
                break;
            case QuType.LAN:
                kuang.spriteName = "lanse";
                break;
            case QuType.ZI:
                kuang.spriteName = "zise";
                break;
            case QuType.CHENG:
                kuang.spriteName = "chengse";
                break;

        }

        icon.mainTexture = GameMonoTools.Instance.GetPetModelTexture(0, pet.data.model);

        int count = pet.lucks.Length;
        // Exactly four luck slots are handled, so yuan needs four labels; with 2 lucks, slots 0
        // and 1 are shown and 2 and 3 are hidden, and any luck past the fourth is not shown.
        for (int i = 0; i < 4;i++ )
        {
            if (i <= count - 1)
            {
                yuan[i].enabled = true;
                yuan[i].text = pet.lucks[i].showLuckyName;
            }
            else
            {
                yuan[i].enabled = false;
            }
        }
	}
}
