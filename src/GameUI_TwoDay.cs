/*
 * Shows the second-day reward panel, with a 3D model and star bar for each second-day pet, the
 * drop items of the first pet, and a claim button. Each enable calls OpenUI, which rebuilds the
 * panel through InitData. Claiming sends the first pet id to GameEight, and the success callback
 * subscribed in Awake hides the button. Closing removes that subscription, frees models and
 * atlases, and destroys the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameUI_TwoDay : GameUI
{
    public static GameUI_TwoDay Ins;

    public UITexture dropIconTex;
    public UITexture[] dropTexs;

    #region 第二天奖励

    public GameObject getBtObj;

    public GameObject afterOpenObj;

    public UISprite dropBgSprite;

    public UISprite[] petStars;

    public Transform[] petTransPoses;

    public UILabel dropCountLabel;
    public UILabel[] dropCountLabels;
    #endregion

    /// <summary>
    /// Pet models spawned by SetPetInfos, kept so Release or the next rebuild can destroy them.
    /// </summary>
    private List<GameObject> recycleObjs = new List<GameObject>();

	void Awake () {
        Ins = this;
		InitCallBack();
        PlayerUIAnimation();
	}
	
	/// <summary>
	/// Clears the serialized references and frees the star sprites, drop textures and spawned pet
	/// models. CloseUI calls it after the atlas release and before Destroy.
	/// </summary>
	public void Release(){
        dropBgSprite = null;
        dropIconTex = null;
        getBtObj = null;
        afterOpenObj = null;

        GameTools.ReleaseUI(petStars);
        GameTools.ReleaseUI(dropTexs);
        if (recycleObjs.Count > 0)
        {
            GameTools.ReleaseUI(recycleObjs);
        }
	}

    void Start()
    {
        
    }
    void OnEnable()
    {
        // Because this runs on every enable, each reactivation reloads the pets and the drop
        // slots.
        OpenUI(GameUIType.NONE);
    }
    /// <summary>
    /// 关闭面板
    /// </summary>
    public void ClickClose() {
        CloseUI(GameUIType.NONE);
        if (GameUI_TotalHuoDong.Ins != null)
        {
            GameUI_TotalHuoDong.Ins.Close();
        }
    }

	void Update () {
	
	}

    public override void OpenUI(GameUIType _type)
    {
        base.OpenUI(_type);
        InitData();
    }

    public override void CloseUI(GameUIType type)
    {
        base.CloseUI(type);
        // Removes the claim handler added in Awake, so GameEight stops holding this panel before
        // it is destroyed.
        UnitCallBack();
        GameTools.ReleaseAtlas(gameObject);
        Release();
        Destroy(gameObject);
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public override void Init(){
        base.Init();
    }

    public override void InitCallBack()
    {
        base.InitCallBack();
        GameEight.Instance.gameTwoDayAwardOkCallBack += TwoDayAwardOkCallBack;
    }
    public override void UnitCallBack()
    {
        base.UnitCallBack();
        GameEight.Instance.gameTwoDayAwardOkCallBack -= TwoDayAwardOkCallBack;
    }

    private void InitData(){
        afterOpenObj.SetActive(false);
        SetGetButtonState();
        SetPetInfos();
    }
    /// <summary>
    /// 设置宝物的数量
    /// </summary>
    void SetPetInfos(){
        // The list is rebuilt on every open; models left from a previous open are destroyed first.
        GameTools.ReleaseUI(recycleObjs);
        // Pet i goes to petTransPoses[i] and gets star bar petStars[i], so both arrays need at
        // least as many entries as pets. pets[0] further down also requires at least one pet.
        string[] pets = GameCards.Instance.SecondDayPets();
        for (int i = 0; i < pets.Length; i++) {
            Debug.Log(pets[i]);
            string cardId = pets[i];
            ClientCardCtrl card = ClientCardData.Instance.dic[cardId];
            GameObject petObj = HxIO.Ins.LoadPet(card.model);
            // Only the model's direct children move to layer 25; the root and deeper descendants
            // keep their layers.
            foreach (Transform t in petObj.transform) {
                t.gameObject.layer = 25;
            }
            petObj.transform.parent = petTransPoses[i];
            petObj.transform.localScale = new Vector3(12, 12, 12);
            petObj.transform.eulerAngles = new Vector3(20, 180, 0);
            petObj.transform.localPosition = new Vector3(0,-25,-100);
            petObj.SetActive(true);

            int starCount = card.tinySpot;
            // The star bar is stretched to 60 units per star, so 3 stars give a width of 180.
            petStars[i].transform.localScale = new Vector3(60 * starCount, 60, 0);

            recycleObjs.Add(petObj);
        }

        string dropId = GameCards.Instance.GetSecondDayDrop(pets[0]);

        Debug.Log("dropId:"+dropId);

        ClientDropCtrl[] drops = ClientDropData.Instance.dic[dropId];

        List<Texture> textures = ClientDropData.Instance.GetDropIcon(dropId);

        // Slot i gets the i-th icon and a label such as "X5". dropTexs, dropCountLabels and
        // textures all need at least drops.Length entries.
        for (int i = 0; i < drops.Length; i++)
        {
            ClientDropCtrl drop = drops[i];
            dropTexs[i].mainTexture = textures[i];
            dropCountLabels[i].text = "X" + drop.count;
        }
    }

    /// <summary>
    /// 设置领取状态
    /// </summary>
    private void SetGetButtonState() {
        EightTwoCtrl bonus = ServerEight.Instance.twoDayBonus;
        // The button is hidden only when the flag is false and twoDayCount is 2 or more. With the
        // flag false and a count of 1, it still shows.
        if (bonus.awardTwoDayBonus)
        {
            getBtObj.SetActive(true);
        }
        else {
            if (bonus.twoDayCount < 2)
            {
                getBtObj.SetActive(true);
            }
            else {
                getBtObj.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 领取奖励
    /// </summary>
    public void GetTwoDayAward() {
        string[] pets = GameCards.Instance.SecondDayPets();
        // Claims with the first pet id, the same pet whose drop SetPetInfos displays.
        GameEight.Instance.TwoDayAward(pets[0]);
    }

    #region call back

    void TwoDayAwardOkCallBack()
    {
        getBtObj.SetActive(false);
    }
    #endregion

}
