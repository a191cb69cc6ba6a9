/*
 * One starting-pet slot of the pet selection screen. Start looks up the pet id at index in the
 * configured candidate list, fills labels and icons from its card and first skill, loads the pet
 * model under CreatPoint and then applies the selected or unselected state. OnSelected and
 * OnUnSelect show or hide the attribute panel and the model and grow or shrink the icon; both need
 * the model to exist. RotationLeft and RotationRight spin the model about its Y axis at a
 * frame-rate independent speed.
 */
using UnityEngine;

public class SelectPet_Bt_UI : MonoBehaviour
{
    public bool isSelect = false;

    public int index = 0;
    public string PetId = string.Empty;
    public string modeId = string.Empty;

    public GameObject Sprite_Select;
    public GameObject Pet_Attribute;


    public TweenScale Ts_PetIcon;

    public UITexture Pet_Skill_Icon;
    public UITexture Pet_Skill_Quality;
    public UITexture Pet_Icon;
    public UITexture Sprite_Pet;
    public GameObject CreatPoint;


    public UILabel strength;
    public UILabel intelligence;
    public UILabel artifice;
    public UILabel skill;
    public UILabel nature;
    public UILabel Pet_Name;



    private float RotateSpeed = 10;
    private GameObject model;



    void OnDestroy()
    {
        Pet_Skill_Icon = null;
        Pet_Skill_Quality = null;
        Pet_Icon = null;
        Sprite_Pet = null;
        model = null;
        Ts_PetIcon = null;
        Sprite_Select = null;
    }


    void Start()
    {
        // index must lie within pet_born_candidate; it picks this slot's pet.
        PetId = ClientBaseConfig.Instance.data.pet_born_candidate[index];

        ClientCardCtrl card = ClientCardData.Instance.GetClientCardCtrl(PetId);

        modeId = card.model;

        artifice.text = card.artifice.ToString();
        strength.text = card.strength.ToString();
        intelligence.text = card.intelligence.ToString();
        // The skill's name, icon and quality all come from the card's first skill id.
        skill.text = ClientSkillData.Instance.dic[card.skillId[0]].name;
        nature.text = GameTools.GetNatureName((eCardNature)card.nature);
        Pet_Icon.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon(card.icon);
        Pet_Icon.transform.localScale = new Vector3(80f, 80f, 80f);
        // Quality frames are named from the number, so quality 3 loads "Q_Lv3"; skill quality 2
        // below loads "Q_2".
        Sprite_Pet.mainTexture = HxSingleton<HxIO>.Ins.LoadPetIcon("Q_Lv" + card.quality);
        Pet_Skill_Icon.mainTexture = HxSingleton<HxIO>.Ins.LoadSkill(ClientSkillData.Instance.dic[card.skillId[0]].icon);
        Pet_Skill_Quality.mainTexture = HxSingleton<HxIO>.Ins.LoadSkill("Q_" + ClientSkillData.Instance.dic[card.skillId[0]].quality);
        Pet_Name.text = card.name;

        // LoadPet returns the model directly, so the state below can be applied in the same call.
        model = HxSingleton<HxIO>.Ins.LoadPet(modeId);

        model.transform.parent = CreatPoint.transform;
        model.transform.localPosition = Vector3.zero;
        model.transform.localScale = new Vector3(22f, 22f, 22f);
        model.transform.localRotation = new Quaternion(Quaternion.identity.x, 160f, Quaternion.identity.y, Quaternion.identity.w);

        // Every child takes this button's layer, so cameras that cull by layer draw the model
        // together with this UI.
        Transform[] modelParts = model.GetComponentsInChildren<Transform>();
        foreach (Transform part in modelParts)
        {
            part.gameObject.layer = this.gameObject.layer;
        }

        // The initial state is applied only after the model exists, because both branches touch
        // model.
        if (isSelect)
        {
            OnSelected();
        }
        else
        {
            OnUnSelect();
        }
    }

    /// <summary>
    /// Loads for other pets are ignored. A matching load unsubscribes and places a fresh instance
    /// the same way Start does.
    /// </summary>
    void HandleloadOnePetOKCallBack(GameObject loadObj, string modelName)
    {
        if (!modelName.Equals(this.modeId))
        {
            return;
        }

        DownloadAssetAndScene.ins.loadOnePetOKCallBack -= HandleloadOnePetOKCallBack;

        model = Instantiate(loadObj) as GameObject;

        model.transform.parent = CreatPoint.transform;
        model.transform.localPosition = Vector3.zero;
        model.transform.localScale = new Vector3(22f, 22f, 22f);
        model.transform.localRotation = new Quaternion(Quaternion.identity.x, 160f, Quaternion.identity.y, Quaternion.identity.w);
        Transform[] modelParts = model.GetComponentsInChildren<Transform>();
        foreach (Transform part in modelParts)
        {
            part.gameObject.layer = this.gameObject.layer;
        }

        if (isSelect)
        {
            OnSelected();
        }
        else
        {
            OnUnSelect();
        }

    }


    /// <summary>
    /// Resetting the rotation makes a pet the player has spun face the starting direction again
    /// when it is reselected.
    /// </summary>
    public void OnSelected()
    {
        isSelect = true;
        Pet_Attribute.SetActive(true);
        model.SetActive(true);
        model.transform.localRotation = new Quaternion(Quaternion.identity.x, 160f, Quaternion.identity.y, Quaternion.identity.w);
        TweenScale_PetIcon(true);
    }

    public void OnUnSelect()
    {
        isSelect = false;
        Pet_Attribute.SetActive(false);
        model.SetActive(false);
        TweenScale_PetIcon(false);
    }

    /// <summary>
    /// Both tweens start from the icon's current scale, so a grow or shrink interrupted midway
    /// continues smoothly. Grow goes to 1.5 with BounceIn over 0.5 seconds; shrink goes linearly to
    /// 1 over 0.25 seconds.
    /// </summary>
    void TweenScale_PetIcon(bool grow)
    {
        if (grow)
        {
            Ts_PetIcon.from = Ts_PetIcon.transform.localScale;
            Ts_PetIcon.to = new Vector3(1.5f, 1.5f, 1.5f);
            Ts_PetIcon.method = UITweener.Method.BounceIn;
            Ts_PetIcon.duration = 0.5f;
            Ts_PetIcon.Reset();
            Ts_PetIcon.Play(true);
        }
        else
        {
            Ts_PetIcon.from = Ts_PetIcon.transform.localScale;
            Ts_PetIcon.to = Vector3.one;
            Ts_PetIcon.method = UITweener.Method.Linear;
            Ts_PetIcon.duration = 0.25f;
            Ts_PetIcon.Reset();
            Ts_PetIcon.Play(true);
        }
    }


    /// <summary>
    /// 宠物向左旋转
    /// </summary>
    public void RotationLeft()
    {        
        // With RotateSpeed 10 this is 100 degrees per second, e.g. 1.67 degrees at 60 fps.
        model.transform.Rotate(0, 10 * Time.deltaTime * RotateSpeed, 0);
    }

    /// <summary>
    /// 宠物向右旋转
    /// </summary>
    public void RotationRight()
    {
        // Mirror of RotationLeft: minus 100 degrees per second.
        model.transform.Rotate(0, -10 * Time.deltaTime * RotateSpeed, 0);
    }
}
