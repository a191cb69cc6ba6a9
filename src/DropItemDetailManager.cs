/*
 * Fills and shows a pop-up panel describing one dropped reward. InitItem first sets the panel's
 * depth by layer through Reset, then Init picks the data source and UI layout for the drop's type.
 * Finally the panel is moved, put on the given layer and its first child made visible; CloseItem
 * hides that child again. Ins holds whichever panel ran Awake last.
 */
using UnityEngine;

public class DropItemDetailManager : MonoBehaviour
{

    public static DropItemDetailManager Ins;

    public UILabel nameLabel;
    public UILabel detailLabel0;
    public UILabel detailLabel1;
    public UILabel detailLabel2;
    public UISprite qualitySprite;
    public UITexture iconTex;

    void Awake()
    {
        Ins = this;
    }

    void Update()
    {

    }

    public void InitItem(DropCtrl drop, Vector3 pos, LayerType layerType)
    {
        // Reset must run first, because the position set below reuses the local z it writes.
        Reset(layerType);
        Init(drop);   
        
        // x and y come from pos, while z is the local depth chosen by Reset.
        transform.position = new Vector3(pos.x, pos.y, transform.localPosition.z);
        gameObject.layer = (int)layerType;
        // Only direct children are visited, so deeper descendants keep their old layer.
        foreach (Transform child in transform)
        {
          child.gameObject.layer = (int)layerType;
        }
        // The first child holds the visible content, so showing or hiding it opens or closes the
        // panel.
        transform.GetChild(0).gameObject.SetActive(true);
    }

    public void CloseItem()
    {
      transform.GetChild(0).gameObject.SetActive(false);
    }

    void Init(DropCtrl drop)
    {
        Transform qualityTrans = qualitySprite.transform;
        // Equipment, skill and card drops share a branch with their chip variants. A type with no
        // case leaves the labels and icon from the previous drop on screen.
        switch ((DropType)drop.type)
        {
            case DropType.EQUIP:
            case DropType.EquipmentChip:
                ClientEquipmentCtrl equip = ClientEquipment.Instance.dic[drop.id];
                nameLabel.text = equip.name;
                // Equipment shows no quality frame and uses only the first detail label.
                qualitySprite.gameObject.SetActive(false);
                iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadEquip(equip.icon);
                iconTex.transform.localScale = new Vector3(90, 90, 1);

                detailLabel1.gameObject.SetActive(false);
                detailLabel2.gameObject.SetActive(false);
                detailLabel0.gameObject.SetActive(true);
                detailLabel0.text = equip.desc.ToString();


                break;
            case DropType.SKILL:
            case DropType.SkillChip:
                ClientSkillCtrl skill = ClientSkillData.Instance.GetClientSkillCtrl(drop.id);
                nameLabel.text = skill.name;
                // The sprite name is built from the quality, so quality 3 gives Q_3; cards use the
                // Quality_ prefix instead.
                qualitySprite.spriteName = "Q_" + skill.quality;
                iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadSkill(skill.icon);
                detailLabel0.text = GameSkill.Instance.GetSkillDesc(skill.desc);
                qualitySprite.gameObject.SetActive(true);
                // The frame's depth and scale differ by type: z -20 and scale 100 for skills, z -4
                // and 95 by 94 for cards.
                qualityTrans.localPosition = new Vector3(qualityTrans.localPosition.x, qualityTrans.localPosition.y, -20);
                qualityTrans.localScale = new Vector3(100, 100, 1);

                iconTex.transform.localScale = new Vector3(90, 90, 1);

                detailLabel0.gameObject.SetActive(true);
                detailLabel1.gameObject.SetActive(false);
                detailLabel2.gameObject.SetActive(false);

                break;
            case DropType.CARD:
            case DropType.CardChip:
                ClientCardCtrl card = ClientCardData.Instance.dic[drop.id];
                nameLabel.text = card.name;
                qualitySprite.spriteName = "Quality_" + card.quality;
                // Cards fill all three detail labels, one per stat.
                detailLabel0.text = "力量:" + card.strength.ToString();
                detailLabel1.text = "智慧:" + card.intelligence.ToString();
                detailLabel2.text = "技巧:" + card.artifice.ToString();
                qualitySprite.gameObject.SetActive(true);
                qualityTrans.localPosition = new Vector3(qualityTrans.localPosition.x, qualityTrans.localPosition.y, -4);
                qualityTrans.localScale = new Vector3(95, 94, 1);

                iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(card.icon);
                iconTex.transform.localScale = new Vector3(80, 80, 1);

                detailLabel0.gameObject.SetActive(true);
                detailLabel1.gameObject.SetActive(true);
                detailLabel2.gameObject.SetActive(true);

                break;
            case DropType.MEDLCHIP:
                qualitySprite.gameObject.SetActive(false);
                // The name is the medal's own name plus a suffix marking it as a fragment; the
                // icon comes from the chip icon, not the medal's.
                nameLabel.text = ClientMedalData.Instance.GetMedalCtrl(drop.id).name + "碎片";
                iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadMedal(ClientMedalData.Instance.GetMedalChipIcon(drop.id), false);
                iconTex.transform.localScale = new Vector3(90, 90, 1);
                detailLabel0.gameObject.SetActive(false);
                detailLabel2.gameObject.SetActive(false);

                // Medal chips and items show their description in the middle label only.
                detailLabel1.gameObject.SetActive(true);
                detailLabel1.text = ClientMedalData.Instance.GetMedalCtrl(drop.id).desc;

                break;
            case DropType.ITEM:
                qualitySprite.gameObject.SetActive(false);
                ClientItemCtrl clientItem = ClientItemData.Instance.datas[drop.id];
                nameLabel.text = clientItem.name;
                iconTex.mainTexture = HxSingleton<HxIO>.Ins.LoadItem(clientItem.icon);
                iconTex.transform.localScale = new Vector3(90, 90, 1);
                detailLabel0.gameObject.SetActive(false);
                detailLabel2.gameObject.SetActive(false);
                detailLabel1.gameObject.SetActive(true);
                detailLabel1.text = clientItem.desc;
                break;
        }
    }

    public void Reset(LayerType layerType)
    {
        // The UI layer sits at local z -500; any other layer gets -1200.
        if (layerType == LayerType.UI)
        {
            transform.localPosition = new Vector3(0, 0, -500);
        }
        else
        {
            transform.localPosition = new Vector3(0, 0, -1200);
        }
    }
}
