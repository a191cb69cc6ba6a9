/*
 * Loads textures and prefabs from Resources, using paths built from Root, a category folder and a
 * name, and substitutes a category placeholder, usually NONE, when nothing is found. Most texture
 * loaders cache the textures they find in ICON, and some prefab loaders cache in PrefabGo; both
 * caches are keyed by category folder plus name, and these HxQueue caches evict their oldest key
 * once MaxCount entries are held. Skill, skill-name and pet icons, and pet models and frames, also
 * try an asset bundle before falling back to the placeholder. IsEmergency replaces the pet icons
 * and pet models loaded from Resources with placeholders.
 */
using UnityEngine;

public class HxIO : HxSingleton<HxIO>
{
    /// <summary>
    /// When set, LoadPetIcon and LoadPet replace what they found in Resources with placeholders.
    /// </summary>
    bool emergency = false;

    bool SBDragon = false;

    public bool IsEmergency
    {
        get { return emergency; }
        set { emergency = value; }
    }

    public bool IsSBDragon
    {
        get { return SBDragon; }
        set { SBDragon = value; }
    }

    public string Root = "Hry/";

    public string GemRoot = "Gem/";

    public string TextureRoot = "Texture/";

    public string MapRoot = "Map/";

    private string SkillICONPath = "Hry/Texture/Skill/";

    /// <summary>
    /// Texture cache shared by every caching texture loader. Its keys carry the category folder, so
    /// UnLoadICON needs that prefix as well.
    /// </summary>
    public HxQueue<Texture> ICON = new HxQueue<Texture>();

    private string QualityIconPath = "Hry/Texture/PropertyIcon/";

    #region technology Texture

    private string SkillNamePath = "Hry/Texture/SkillName/";

    #endregion

    private string ItemPath = "Item/";

    private string EquipPath = "Equip/";

    private string OtherPath = "Other/";

    private string StonePath = "Stone/";

    private string PropertyIconPath = "PropertyIcon/";

    private string PhotoPath = "Photo/";

    /// <summary>
    /// Shared cache for map, NPC, frame, foot and object prefabs, keyed by the category's folder and
    /// the name, so equal names in two categories do not collide.
    /// </summary>
    public HxQueue<GameObject> PrefabGo = new HxQueue<GameObject>();

    private string NPCPath = "NPC/";

    private string LandFramePath = "Frame/";

    private string ENFootGoPath = "FootGo/";

    private string otherObjPath = "OtherObject/";

    private string loadSceneTx = "LoadScene/";

    private string AttributeAddTx = "Attribute/";

    private string PetIconPath = "Hry/Texture/PetIcon/";

    private string SkillStart = "Hry/SkillStart/";

    private string SkillReady = "Hry/SkillReady/";

    public HxQueue<GameObject> PrefabPet = new HxQueue<GameObject>();

    private string NONEPath = "Hry/Monster/NONE/";

    private string LandPath = "Hry/Map/Model/";

    /// <summary>
    /// Returns the prefab itself, uncached and not instantiated, or null when the path holds no
    /// GameObject.
    /// </summary>
    public GameObject LoadGem(string ResName)
    {
        return Resources.Load(Root + GemRoot + ResName) as GameObject;
    }

    /// <summary>
    /// Lookup order is the skill icon folder, then the asset bundle texture by bare name, then the
    /// NONE icon. None of these results is cached.
    /// </summary>
    public Texture LoadSkill(string ResName)
    {
        Object tx = Resources.Load(SkillICONPath + ResName);

        if (tx == null)
        {
			Texture texture = AssetBundleTools.GetTextureFormAssetBundle(ResName);
			if(texture != null){
				return texture;
			}
            tx = Resources.Load(SkillICONPath + "NONE");
        }

        return tx as Texture;
    }

    /// <summary>
    /// Works like LoadSkill but has no asset bundle step.
    /// </summary>
    public Texture LoadQualityIcon(string ResName)
    {
        Object tx = Resources.Load(QualityIconPath + ResName);
		
        if (tx == null)
        {
            tx = Resources.Load(QualityIconPath + "NONE");
        }

        return tx as Texture;
    }


    #region load technology
    /// <summary>
    /// Uses the same lookup order as LoadSkill, in the skill-name folder.
    /// </summary>
    public Texture LoadSkillName(string ResName)
    {
        Object tx = Resources.Load(SkillNamePath + ResName);
        if (tx == null)
        {
			Texture texture = AssetBundleTools.GetTextureFormAssetBundle(ResName);
			if(texture != null){
				return texture;
			}

            tx = Resources.Load(SkillNamePath + "NONE");
        }

        return tx as Texture;
    }

    #endregion

    /// <summary>
    /// Found textures are cached. The NONE placeholder is returned but never cached, so a missing
    /// name is reloaded from Resources on each call. Equip, Other, Stone, PropertyIcon, Photo,
    /// Medal, FunIcon and LoadSolravioTexture follow the same pattern.
    /// </summary>
    public Texture LoadItem(string ResName)
    {

        // ICON is keyed by the category's folder and the name, so an item and an equip sharing a
        // name keep their own textures.
        Texture t = ICON[ItemPath + ResName];

        // A null here means either a first request or an entry that the cache dropped because its
        // texture had been destroyed.
        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + ItemPath + ResName) as Texture;
            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + ItemPath + "NONE") as Texture;
            }
            else
            {
                // Adding can evict the oldest cached texture of any category once MaxCount keys
                // are held.
                ICON.Add(ItemPath + ResName, t);
            }
        }

        return t;
    }

    public Texture LoadEquip(string ResName)
    {

        Texture t = ICON[EquipPath + ResName];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + EquipPath + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + EquipPath + "NONE") as Texture;
            }
            else
            {
                ICON.Add(EquipPath + ResName, t);
            }
        }

        return t;
    }

    public Texture LoadOther(string ResName)
    {

        Texture t = ICON[OtherPath + ResName];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + OtherPath + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + OtherPath + "NONE") as Texture;
            }
            else
            {
                ICON.Add(OtherPath + ResName, t);
            }
        }

        return t;
    }

    public Texture LoadStone(string ResName)
    {

        Texture t = ICON[StonePath + ResName];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + StonePath + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + StonePath + "NONE") as Texture;
            }
            else
            {
                ICON.Add(StonePath + ResName, t);
            }
        }

        return t;
    }

    public Texture LoadPropertyIcon(string ResName)
    {

        Texture t = ICON[PropertyIconPath + ResName];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + PropertyIconPath + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + PropertyIconPath + "NONE") as Texture;
            }
            else
            {
                ICON.Add(PropertyIconPath + ResName, t);
            }
        }

        return t;
    }

    /// <summary>
    /// The numeric names 5 and 6 are remapped to NPC photo names before loading, and the cache
    /// entry is stored under the remapped name.
    /// </summary>
    public Texture LoadPhoto(string ResName)
    {

        Texture t = ICON[PhotoPath + ResName];

        if (t == null)
        {

            //临时方案,除了技能主体这个心魔之外没有其余人
            if (ResName.Equals("5"))
            {
                ResName = "Npc_19";
            }
            else if (ResName.Equals("6"))
            {
                ResName = "Npc_17";
            } 

            t = Resources.Load(Root + TextureRoot + PhotoPath + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + PhotoPath + "NONE") as Texture;
            }
            else
            {
                ICON.Add(PhotoPath + ResName, t);
            }
        }

        return t;
    }

    /// <summary>
    /// 卸载所有的Texture
    /// </summary>
    /// <param name="ResName"></param>
    public void UnLoadAllICON(string ResName)
    {
        // The argument is ignored; every cached texture in every category is dropped.
        ICON.Clear();
    }

    /// <summary>
    /// 卸载指定的Texture
    /// </summary>
    /// <param name="ResName"></param>
    public void UnLoadICON(string ResName)
    {
        // The key must include the category prefix, for example Item/ followed by the name, to
        // match how the loaders store entries.
        ICON.Remove(ResName);
    }

    /// <summary>
    /// path is a category folder such as Medal/ and needs its trailing slash, because it is joined
    /// directly to ResName.
    /// </summary>
    public Texture LoadSolravioTexture(string path, string ResName)
    {
        Texture t = ICON[path + ResName];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + path + ResName) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + path + "NONE") as Texture;
            }
            else
            {
                ICON.Add(path + ResName, t);
            }
        }

        return t;


    }

    /// <summary>
    /// isBlack selects a variant: id 3 becomes 3_b, which is cached as Medal/3_b and loaded from
    /// the Medal texture folder.
    /// </summary>
    public Texture LoadMedal(string id, bool isBlack)
    {
        string path = "Medal/";

        if (isBlack)
        {
            id += "_b";
        }


        Texture t = ICON[path + id];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + path + id) as Texture;
            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + path + "NONE") as Texture;
            }
            else
            {
                ICON.Add(path + id, t);
            }
         }

        return t;
    }

    /// <summary>
    /// Uses the LevelUpFun texture folder with the same cache and placeholder rules.
    /// </summary>
    public Texture LoadFunIcon(string iconId)
    {
        string path = "LevelUpFun/";

        Texture t = ICON[path + iconId];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + path + iconId) as Texture;
            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + path + "NONE") as Texture;
            }
            else
            {
                ICON.Add(path + iconId, t);
            }
        }

        return t;
    }

    #region 预设处理

    /// <summary>
    /// Unlike the other cached prefab loaders, a miss has no placeholder and returns null. The
    /// cached prefab itself is returned rather than a clone, so callers must instantiate it.
    /// </summary>
    public GameObject LoadMap(string ResName)
    {
        GameObject go = PrefabGo[MapRoot + ResName];

        if (go == null)
        {
            go = Resources.Load(Root + MapRoot + ResName) as GameObject;

            if (go != null)
            {
                PrefabGo.Add(MapRoot + ResName, go);
            }
        }

        return go;
    }



    /// <summary>
    /// A missing NPC caches the NONE prefab under the requested key, so later calls for that name
    /// reuse the placeholder without retrying Resources until the entry is evicted or its object is
    /// destroyed.
    /// </summary>
    public GameObject LoadNPC(string ResName)
    {
        GameObject go = PrefabGo[NPCPath + ResName];

		if (go == null) {
			go = Resources.Load(Root + NPCPath + ResName) as GameObject;
			
			if (go == null) {
				go = Resources.Load(Root + NPCPath + "NONE") as GameObject;
			}
			PrefabGo.Add (NPCPath + ResName, go);
		}
       
        // Instantiating here keeps the cached entry as the prefab, while callers own and may
        // destroy the copies.
        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }

    /// <summary>
    /// Frames live under the map folder. A miss falls back to the Frame_CJ1001 prefab, which is
    /// cached under the requested name as in LoadNPC.
    /// </summary>
    public GameObject LoadLandFrame(string ResName)
    {
        GameObject go = PrefabGo[LandFramePath + ResName];
        
		if (go == null) {
			go = Resources.Load(Root + MapRoot + LandFramePath + ResName) as GameObject;

			if (go == null) {
				go = Resources.Load(Root + MapRoot + LandFramePath + "Frame_CJ1001") as GameObject;
			}
			PrefabGo.Add (LandFramePath + ResName, go);
		}
       
        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }

    /// <summary>
    /// Follows the same caching and placeholder rules as LoadNPC, in the FootGo folder.
    /// </summary>
    public GameObject LoadFootGo(string ResName)
    {
        GameObject go = PrefabGo[ENFootGoPath + ResName];
        if(go == null)
        {
			go = Resources.Load(Root + ENFootGoPath + ResName) as GameObject;
			
			if(go == null){
				go = Resources.Load(Root + ENFootGoPath + "NONE") as GameObject;
			}
			PrefabGo.Add (ENFootGoPath + ResName, go);
		}
       
        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }

    #endregion

    #region 加载其他模型

    /// <summary>
    /// 加载其他模型 [环境]
    /// </summary>
    /// <param name="objName"></param>
    /// <returns></returns>
    public GameObject LoadObject(string objName)
    {
        // Follows the same caching and placeholder rules as LoadNPC, in the OtherObject folder.
        GameObject go = PrefabGo[otherObjPath + objName];

        if (go == null)
        {
            go = Resources.Load(Root + otherObjPath + objName) as GameObject;

            if (go == null)
            {
                go = Resources.Load(Root + otherObjPath + "NONE") as GameObject;
            }
            PrefabGo.Add(otherObjPath + objName, go);
        }

        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }
    #endregion

    #region 加载场景Texture
    /// <summary>
    /// 加载场景的Texture [Texture]
    /// </summary>
    /// <param name="txName"></param>
    /// <returns></returns>
    public Texture LoadSceneTx(string txName)
    {
        // Not cached. A missing name falls back to the Load_1 texture rather than NONE.
        Texture tx = Resources.Load(Root + TextureRoot + loadSceneTx + txName) as Texture;
        if (tx == null)
        {
            tx = Resources.Load(Root + TextureRoot + loadSceneTx + "Load_1") as Texture;
        }
        return tx;
    }

    #endregion

    #region
    /// <summary>
    /// 加载移动属性加成Texture [Texture]
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public Texture LoadAttributeIcon(AttributeAddType type)
    {
        // The cache key and the load path differ: type X is cached as Att_X but loaded from the
        // Attribute folder as X, and None is cached as NULL. The placeholder is not cached.
        string key = "Att_" + type;
        if (type == AttributeAddType.None)
        {
            key = "NULL";
        }
        Texture t = ICON[key];

        if (t == null)
        {
            t = Resources.Load(Root + TextureRoot + AttributeAddTx + type) as Texture;

            if (t == null)
            {
                t = Resources.Load(Root + TextureRoot + AttributeAddTx + "NONE") as Texture;
            }
            else
            {
                ICON.Add(key, t);
            }
        }

        return t;
    }

    #endregion

    #region
    /// <summary>
    /// 加载宠物头像 [Texture]
    /// </summary>
    /// <param name="ResName"></param>
    /// <returns></returns>
    public Texture LoadPetIcon(string ResName)
    {
        // A texture found in the asset bundle is returned at once, so only Resources results and
        // the placeholder reach the emergency override below.
        Object tx = Resources.Load(PetIconPath + ResName);
		if (tx == null) {
			Texture texture = AssetBundleTools.GetTextureFormAssetBundle(ResName);
			if(texture != null){
				return texture;
			}
            tx = Resources.Load(PetIconPath + "NONE");
            Debug.Log("icon is null");
		}

        // In emergency mode the NONE icon replaces whatever Resources returned.
        if (IsEmergency)
        {
            tx = Resources.Load(PetIconPath + "NONE");
            Debug.Log("icon is IsEmergency");
        }

        return tx as Texture;
    }
    #endregion

    #region  加载技能相关

    /// <summary>
    /// 加载使用技能的特效
    /// </summary>
    /// <param name="objName"></param>
    /// <returns></returns>
    public GameObject LoadSkillStart(string objName)
    {
        // Returns a new instance of the named effect or of the NONE effect; nothing is cached.
        Object go = Resources.Load(SkillStart + objName);
        if (go == null)
        {
            go = Resources.Load(SkillStart + "NONE");
        }

        return GameObject.Instantiate(go) as GameObject;
    }

    /// <summary>
    /// 加载技能预兆
    /// </summary>
    /// <param name="objName"></param>
    /// <returns></returns>
    public GameObject LoadSkillReady(string objName)
    {
        // Works like LoadSkillStart, but reads from the SkillReady folder.
        Object go = Resources.Load(SkillReady + objName);
        if (go == null)
        {
            go = Resources.Load(SkillReady + "NONE");
        }

        return GameObject.Instantiate(go) as GameObject;
    }

    #endregion

    #region 加载宠物模型
    /// <summary>
    /// 加载宠物状态图
    /// </summary>
    /// <param name="objName"></param>
    /// <returns></returns>
    public GameObject LoadPetShell(string objName)
    {
        // Lookup order is the Resources frame folder, then a bundle file in the model save path
        // (the name P1 gives Frame.P1.assetbundle), then the NONE frame.
        string folder = "Hry/Monster/Frame/";
        Object go = Resources.Load(folder + objName);

        if (go != null)
        {
            return GameObject.Instantiate(go) as GameObject;
        }
        else
        {
            string url = AssetBundleTools.GetModelSavePath() + "Frame." + objName + ".assetbundle";
            AssetBundle bundle = AssetBundle.CreateFromFile(url);
            if (bundle == null)
            {
                return GameObject.Instantiate(Resources.Load(folder + "NONE")) as GameObject;
            }
            GameObject instance = GameObject.Instantiate(bundle.mainAsset) as GameObject;
            // Unloading with false frees the bundle but keeps the loaded asset, so the instance
            // made above stays intact.
            bundle.Unload(false);
            return instance;
        }
    }

    /// <summary>
    /// 加载宠物模型
    /// </summary>
    /// <param name="objName"></param>
    /// <returns></returns>
    public GameObject LoadPet(string objName)
    {
        // Resources is tried first, then the Model. bundle file; when neither has the pet,
        // SearchNONE picks a random placeholder. A bundle instance returns before the emergency
        // check, so IsEmergency only replaces Resources results and fallbacks.
        string folder = "Hry/Monster/Model/";
        Object go = Resources.Load(folder + objName);

        if (go == null)
        {
            string url = AssetBundleTools.GetModelSavePath() + "Model." + objName + ".assetbundle";
			Debug.Log(url);
            AssetBundle bundle = AssetBundle.CreateFromFile(url);
            if (bundle != null)
            {
                GameObject instance = GameObject.Instantiate(bundle.mainAsset) as GameObject;
                bundle.Unload(false);
                return instance;
            }

            //出错
            go = SearchNONE();
        }
        if(IsEmergency)
        {
            //出错
            go = SearchNONE();
        }
        return GameObject.Instantiate(go) as GameObject;
    }

    #endregion

    /// <summary>
    /// 加载NONE [宠物]
    /// </summary>
    /// <returns></returns>
    public Object SearchNONE()
    {
        // Random.Range with integer bounds excludes the upper one, so this picks one of NONE0 to
        // NONE6.
        int i = Random.Range(0, 7);
        return Resources.Load(NONEPath + "NONE" + i);
    }

    #region 加载地编
    /// <summary>
    /// 加载地编
    /// </summary>
    /// <param name="ResName"></param>
    /// <returns></returns>
    public GameObject LoadLand(string ResName)
    {
        // Not cached. A missing name falls back to the CJ1001 model, and a new instance is
        // returned.
        Object go = Resources.Load(LandPath + ResName);
        if (go == null)
        {
            go = Resources.Load(LandPath + "CJ1001");
        }

        return GameObject.Instantiate(go) as GameObject;
    } 

#endregion

}
