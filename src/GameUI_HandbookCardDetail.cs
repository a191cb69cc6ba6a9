/*
 * Shows one creature's detail page and registers it in Ins while it exists, so handbook cards can
 * tell that a page is already open. InitData fills the name, the description, the aptitudes for
 * collected creatures, the type, nature and star sprites, and the skill, luck and evolution texts.
 * It also loads the creature's model under cardPrefabRoot. Each filled skill slot's parent object
 * is renamed to its skill id, and ClickDisplaySkillDetail reads that name back to open the skill
 * detail. Close destroys the page, and OnDestroy clears Ins.
 */
using UnityEngine;

/// <summary>
/// Detail page for one creature, with a 3D model, aptitudes, skills and luck entries.
/// </summary>
public class GameUI_HandbookCardDetail : MonoBehaviour
{
    #region 大变量---

    public static GameUI_HandbookCardDetail Ins;
    public UILabel label_CardName;
    public UILabel label_CanEvolvable;
    public UILabel label_AptitudeStrength;
    public UILabel label_AptitudeInteligence;
    public UILabel label_AptitudeTrick;
    public UILabel label_AptitudeAttack;
    public UILabel label_AptitudeHp;
    public UILabel label_CardExplain;
    public UILabel[] label_CardLuckName;
    public UILabel[] label_CardLuckContent;
    public UISprite sprite_AttType;
    public UISprite sprite_CardNature;
    public UISprite sprite_CardStar;
    public GameObject cardPrefabRoot;
    public UITexture[] tx_CardSkillIcon;
    public UITexture[] tx_CardSkillQuality;
    public UILabel[] label_CardSkillName;

    #endregion

    /// <summary>
    /// Holds the Animation of the loaded model, and is null when the model has none.
    /// </summary>
    private Animation anim;
    private SkinnedMeshRenderer meshRender;

    #region OnDestroy---

    private void OnDestroy()
    {
        Ins = null;
        sprite_AttType = null;
        sprite_CardNature = null;
        sprite_CardStar = null;
        // Clears both skill arrays with the icon array's length, so the two arrays must be the
        // same length.
        for (int i = 0; i < tx_CardSkillIcon.Length; i++)
        {
            tx_CardSkillIcon[i] = null;
            tx_CardSkillQuality[i] = null;
        }
        anim = null;
    }

    #endregion

    private void Awake() { Ins = this; }

    public void Close() { Destroy(this.gameObject); }

    public void InitData(string cardId)
    {
        // The object is activated before it is filled, so the page is visible even if it was
        // created inactive.
        gameObject.SetActive(true);

        ClientCardCtrl card = ClientCardData.Instance.GetClientCardCtrl(cardId);

        label_CardName.text = card.name;

        // Aptitude values are filled only for collected creatures; otherwise the labels keep their
        // earlier text.
        if (GameAlmanac.Instance.JudgeInGainTotal(cardId))
        {
            //--资质
            label_AptitudeStrength.text = card.strength.ToString();
            label_AptitudeInteligence.text = card.intelligence.ToString();
            label_AptitudeTrick.text = card.artifice.ToString();
            label_AptitudeAttack.text = card.attack.ToString();
            label_AptitudeHp.text = card.hp.ToString();
        }

        label_CardExplain.text = card.desc;

        GameObject model = HxIO.Ins.LoadPet(card.model);
        //记录初始化时的缩放大小
        Vector3 oldScale = model.transform.localScale;
        //设置父子关系
        model.transform.parent = cardPrefabRoot.transform;
        // The model sits at the root's origin with no rotation of its own.
        model.transform.localPosition = Vector3.zero;
        model.transform.localRotation = Quaternion.identity;
        // Setting transform.parent keeps the world scale, so Unity rewrites localScale against the
        // root's scale; restoring the saved value keeps the model's own scale relative to the
        // root.
        model.transform.localScale = oldScale;
        
        //修改模型层级,为了让其他相机不再能看到，否则会有双影
        Transform[] modelParts = model.GetComponentsInChildren<Transform>();
        // GetComponentsInChildren includes the model's root transform, so the root and all its
        // children take this page's layer.
        foreach (Transform part in modelParts)
        {
            part.gameObject.layer = gameObject.layer;
        }

        anim = model.GetComponent<Animation>();

        // Sprite names are built from a prefix and the card's value; for example, attack type 2
        // selects "Att_2".
        sprite_AttType.spriteName = "Att_" + card.attackType;
        sprite_CardNature.spriteName = "Q_" + card.nature;

        // The star sprite is 50 wide per star and 49 high.
        sprite_CardStar.transform.localScale = new Vector3(50 * card.tinySpot, 49, 1);

        // Assumes a card has no more skill ids than there are skill slots.
        for (int i = 0; i < card.skillId.Length; i++)
        {
            ClientSkillCtrl skill = ClientSkillData.Instance.GetClientSkillCtrl(card.skillId[i]);
            tx_CardSkillIcon[i].mainTexture = HxIO.Ins.LoadSkill(skill.icon);

            // The quality frame is loaded from the skill textures by the name "Q_" plus the
            // quality, so quality 3 loads "Q_3".
            tx_CardSkillQuality[i].mainTexture = HxIO.Ins.LoadSkill("Q_" + skill.quality);
            label_CardSkillName[i].text = skill.name;
            //挂参数-设置技能id-为了方便检查详情用
            tx_CardSkillIcon[i].transform.parent.gameObject.name = card.skillId[i];
        }

        string[] luckArr = card.luck;

        // Luck slots past the card's luck entries are hidden.
        for (int i = 0; i < label_CardLuckName.Length; i++)
        {
            // With 2 luck entries and 4 slots, for example, slots 0 and 1 are filled and the
            // parents of slots 2 and 3 are hidden.
            if (i < luckArr.Length)
            {
                GameLuckCtrl luck = new GameLuckCtrl();
                // Each luck entry gets its own GameLuckCtrl, tied to this creature's id before
                // InitLuck parses the entry.
                luck.petId = cardId;
                luck.InitLuck(luckArr[i]);
                label_CardLuckName[i].text = luck.luckyName;
                label_CardLuckContent[i].text = luck.description;
            }
            else
            {
                label_CardLuckName[i].transform.parent.gameObject.SetActive(false);
            }
        }

        // A card counts as evolvable when it has an entry in the evolution table.
        if (ClientEvolution.Instance.dic.ContainsKey(cardId))
        {
            // LANG_71 is shown for an evolvable creature and LANG_280 for any other.
            label_CanEvolvable.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_71);
        }
        else
        {
            label_CanEvolvable.text = ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_280);
        }
       
    }

    //------skill
    private void ClickDisplaySkillDetail(GameObject skillSlot)
    {
        // The slot's name is the skill id written by InitData; a slot whose name is not a known
        // skill id opens nothing.
        if (!ClientSkillData.Instance.dic.ContainsKey(skillSlot.name)) return;
        // The skill detail always shows level 1.
        GameUI_Con_Detail_Skill.skill = new GameSkillCtrl() { skillid = skillSlot.name, level = 1 };
        // Both static fields are set before InstanceUIObj, so the skill detail window is
        // configured before it is instantiated.
        GameUI_Con_Detail_Skill.needShowChange = false;
        GameUI_Con_Detail_Skill.Ins.InstanceUIObj();
    }
}
