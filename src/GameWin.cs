/*
 * Victory panel for normal and elite battles. ReadyShow or EliteReadyShow subscribes a one-shot
 * handler to a battle-end event, and that handler calls Show. Show fills the labels, sets the
 * starting exp bar and spawns drop slots, then PlayStars animates the stars. The last star's tween
 * finish starts ShowProgressBar, which fills the bar. On a level-up it opens a LevelUpManager
 * panel and runs again once that panel closes. The final pass enables RewardManager's Box and
 * starts the pulsing alpha tween. addExp, addLevel and addGold carry the battle's gains across
 * these steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameWin : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy.
    /// </summary>
    public static GameWin Ins;

    public GameObject levelUpPrefab;
    public GameObject contentObj;
    public Transform[] ItemAnchor;
    public GameObject ItemPrefab;
    public GameObject getBgObj;
    public UILabel Coin;
    public UILabel Exp;
    public UILabel Tili;
    public UILabel levelCurShowLabel;
    public UILabel curAttackValLabel;
    public TweenScale[] starScales;
    public UISlider slider;
    public AudioSource starAudio;

    public TweenAlpha myAlpha;

    /// <summary>
    /// Stored by Show and read later by ShowProgressBar, after the star animation. ShowItems also
    /// adds gold drops to addGold.
    /// </summary>
    private int addExp;
    private int addLevel;
    private int addGold;
    private GameObject levelUpObj;

    #region MonoBehaviour
    void OnDestroy()
    {
        Ins = null;
        levelUpPrefab = null;
        contentObj = null;
        getBgObj = null;
        ItemPrefab = null;
        slider = null;
        myAlpha = null;
        levelUpObj = null;
        for (int i = 0; i < starScales.Length; i++) {
            starScales[i] = null;
        }
    }

    void Awake()
    {
        Ins = this;
    }
    #endregion

    /// <summary>
    /// 准备展示精英区域战斗胜利界面
    /// </summary>
    public void EliteReadyShow()
    {
        // Unlike ReadyShow, this resets none of the panel's objects and only subscribes.
        ServerBattle.Instance.serverEliteBattleOverCallBack += HandlerEliteBattleOverCallBack;
    }

    private void HandlerEliteBattleOverCallBack(List<DropCtrl> drops, int addExp, int addGold, int addLevel, int tili)
    {
        // The handler unsubscribes first, so it runs once for each EliteReadyShow call. Elite
        // results always show 3 stars.
        ServerBattle.Instance.serverEliteBattleOverCallBack -= HandlerEliteBattleOverCallBack;
        Show(addGold, addExp, addLevel, 3, drops, tili);
    }

    /// <summary>
    /// 准备展示普通区域战斗胜利界面
    /// </summary>
    public void ReadyShow()
    {
        // Hides the content, alpha tween, star audio and stars so they appear only when Show and
        // PlayStars turn them on. addGold is not reset because Show overwrites it.
        addExp = 0;
        addLevel = 0;
        myAlpha.enabled = false;
        myAlpha.gameObject.SetActive(false);
        contentObj.SetActive(false);
        starAudio.gameObject.SetActive(false);
        foreach (TweenScale scale in starScales)
        {
            scale.gameObject.SetActive(false);
        }
        GameBattles.Instance.gameBattleEndCallBack += WhenOverCallBack;
    }

    private void WhenOverCallBack(int addGold, int addExp, int addLevel, string finishField, int star, List<DropCtrl> drops)
    {
        GameBattles.Instance.gameBattleEndCallBack -= WhenOverCallBack;
        // Normal battles carry no tili value, so the Tili label shows -1.
        Show(addGold, addExp, addLevel, star, drops, -1);
    }

    private void Show(int addGold, int addExp, int addLevel, int star, List<DropCtrl> drops, int tili)
    {
        contentObj.SetActive(true);
        this.addExp = addExp;
        this.addLevel = addLevel;
        this.addGold = addGold;

        Coin.text = addGold.ToString();
        Exp.text = addExp.ToString();
        Tili.text = tili.ToString();

        getBgObj.SetActive(true);
        // Shows the level before the battle. For example, server level 12 with addLevel 1 shows
        // 11.
        levelCurShowLabel.text = (ServerPlayer.Instance.data.level - addLevel).ToString();

        // After a level-up, the bar starts at the old level's progress before this battle's exp.
        // With exp 1050, addExp 200, previous threshold 800 and level exp 1000, it starts at (1050
        // - 200 - 800) / (1000 - 800) = 0.25.
        if (addLevel > 0)
        {
            int lastlevelUpExp = 0;
            // At level 1 or 2 the previous threshold stays 0.
            if (ServerPlayer.Instance.data.level > 2)
            {
                lastlevelUpExp = ClientLevelData.Instance.GetLevelCtrl(ServerPlayer.Instance.data.level - 1).levelExp;
            }
            float fenZi = GamePlayer.Instance.data.exp - addExp - lastlevelUpExp;
            float fenMu = ClientLevelData.Instance.GetLevelExp(GamePlayer.Instance.data.playerLevel) - lastlevelUpExp;
            slider.foreground.gameObject.SetActive(true);
            SetProgressBar(fenZi, fenMu);
        }
        else
        {
            // With no level gained, the fill stays hidden until ShowProgressBar animates it.
            slider.foreground.gameObject.SetActive(false);
        }

        // ShowItems runs after the Coin label is set and may replace that text with a total that
        // includes gold drops.
        SetAttackVal();
        ShowItems(drops);
        ShowStars(star);
    }

    public void SetAttackVal()
    {
        int totalAttackVal = GameTeam.Instance.GetTotalAttackVal();
        curAttackValLabel.text = totalAttackVal.ToString();
    }

    public void SetProgressBar(float fenZi, float fenMu)
    {
        slider.foreground.gameObject.SetActive(true);
        // Expects fenZi at or below fenMu, so the value stays in 0 to 1.
        slider.sliderValue = fenZi / fenMu;
    }

    public void ShowItems(List<DropCtrl> drops)
    {
        List<DropCtrl> itemDrops = new List<DropCtrl>();
        // Gold drops are only summed into addGold. Every other drop gets a slot, in the order of
        // the list.
        foreach (var drop in drops)
        {
            // Gold drops are added to the coin label instead of getting an item slot.
            if (drop.type == (int)DropType.GOLD){
                addGold += drop.count;
                Coin.text = addGold.ToString();
            }
            else {
                itemDrops.Add(drop);
            }
        }

        // ItemAnchor needs at least as many entries as there are non-gold drops, or indexing it
        // throws.
        for (int i = 0; i < itemDrops.Count; i++)
        {
            GameObject itemObj = (GameObject)Instantiate(ItemPrefab);
            // Each slot is parented to its anchor and centred on it.
            itemObj.transform.parent = ItemAnchor[i].transform;
            itemObj.transform.localPosition = Vector3.zero;

            DropItem item = itemObj.GetComponent<DropItem>();
            DropCtrl itemDrop = itemDrops[i];
            item.index = i;
            item.dropCtrl = itemDrop;
            if (itemDrop.type == (int)DropType.CardChip) {
                Debug.Log("card chip");
            }
            item.iconTex.mainTexture = GameTools.GetDropTextureClient((DropType)itemDrop.type, itemDrop.id);

            Transform qualityTra = item.qualitySprite.transform;
            switch ((DropType)itemDrop.type)
            {
                case DropType.CARD:
                    item.qualitySprite.gameObject.SetActive(true);
                    // Card drops look up their instance by insId. Every other type looks up static
                    // data by id.
                    item.qualitySprite.spriteName = "Quality_" + GameCards.Instance.dic[itemDrop.insId].data.quality;
                    qualityTra.localPosition = new Vector3(qualityTra.localPosition.x, qualityTra.localPosition.y, 0);
                    qualityTra.localScale = new Vector3(95, 94, 1);
                    item.nameLabel.text = GameCards.Instance.dic[itemDrop.insId].data.name;
                    break;
                case DropType.CardChip:
                    item.qualitySprite.gameObject.SetActive(true);
                    item.qualitySprite.spriteName = "Quality_" + ClientCardData.Instance.GetClientCardCtrl(itemDrop.id).quality;
                    qualityTra.localPosition = new Vector3(qualityTra.localPosition.x, qualityTra.localPosition.y, 0);
                    qualityTra.localScale = new Vector3(95, 94, 1);
                    item.nameLabel.text = ClientCardData.Instance.GetClientCardCtrl(itemDrop.id).name + "碎片";
                    break;
                case DropType.EQUIP:
                    item.qualitySprite.gameObject.SetActive(false);
                    item.nameLabel.text = ClientEquipment.Instance.GetEquipCtrl(itemDrop.id).name;
                    break;
                case DropType.EquipmentChip:
                    item.qualitySprite.gameObject.SetActive(false);
                    item.nameLabel.text = ClientEquipment.Instance.GetEquipCtrl(itemDrop.id).name + "碎片";
                    break;
                case DropType.MEDLCHIP:
                    item.qualitySprite.gameObject.SetActive(false);
                    // Medal chip ids are split on '_', and only the part before the first one is
                    // used as the key.
                    item.nameLabel.text = ClientMedalData.Instance.medalDatas[itemDrop.id.Split('_')[0]].name + "碎片";
                    break;
                case DropType.ITEM:
                    item.qualitySprite.gameObject.SetActive(false);
                    item.nameLabel.text = ClientItemData.Instance.datas[itemDrop.id].name;
                    break;
                default:
                    item.qualitySprite.gameObject.SetActive(false);
                    item.nameLabel.text = "银币";
                    break;
            }
            // For example, a count of 3 shows "X3".
            item.countLabel.text = "X" + itemDrop.count;

            Vector3 detailPos;
            // Slots whose index mod 4 is 0 or 1 open their detail popup 173 to the right, and the
            // others 173 to the left. All popups open 100 up at z -500. Index 5 opens right; index
            // 6 opens left.
            if (i % 4 == 0 || i % 4 == 1)
            {
                detailPos = new Vector3(itemObj.transform.position.x + 173, itemObj.transform.position.y + 100, -500);
            }
            else
            {
                detailPos = new Vector3(itemObj.transform.position.x - 173, itemObj.transform.position.y + 100, -500);
            }
            item.iconCtrl.Init(itemDrop, detailPos, LayerType.UI);
        }
    }

    public void ShowStars(int starCount)
    {
        StartCoroutine(PlayStars(starCount));
    }

    /// <summary>
    /// Starts one star every 0.3 s, each shrinking from 300x290 to 60x58 over 0.1 s. count must not
    /// exceed starScales.Length. With count 0 nothing plays and ShowProgressBar never starts.
    /// </summary>
    IEnumerator PlayStars(int count)
    {
        int i = 0;
        while (i < count)
        {
            TweenScale scale = starScales[i];
            scale.from = new Vector3(300f, 290, 1);
            scale.to = new Vector3(60f, 58, 1);
            scale.duration = 0.1f;

            if (!starAudio.gameObject.activeSelf) {
                starAudio.gameObject.SetActive(true);
            }
            // Stopping first makes each star restart the sound from the beginning.
            if (starAudio.isPlaying) {
                starAudio.Stop();
            }
            starAudio.Play();
 
            // Only the last star gets the finish handler, so the progress bar starts once, after
            // every star has played.
            if (i == count - 1)
            {
                scale.eventReceiver = this.gameObject;
                scale.onFinished += OnStarFinished;
            }
            scale.gameObject.SetActive(true);
            // Reset puts the tween back at from, so it replays in full.
            scale.Reset();
            scale.Play(true);
            yield return new WaitForSeconds(0.3f);
            i++;
        }
    }

    public void OnStarFinished(UITweener tweener)
    {
        // Removing the handler means a replayed tween will not start the bar again.
        tweener.onFinished -= OnStarFinished;
        StartCoroutine(ShowProgressBar());
    }

    private int GetFenZiExp()
    {
        return ServerPlayer.Instance.data.exp - addExp - ClientLevelData.Instance.GetLevelCtrl(ServerPlayer.Instance.data.level - addLevel).levelExp;
    }

    private int GetFenMuExp()
    {
        int lastLevelUpExp = 0;
        if (ServerPlayer.Instance.data.level > 1)
        {
            lastLevelUpExp = ClientLevelData.Instance.GetLevelCtrl(ServerPlayer.Instance.data.level - addLevel).levelExp;
        }

        return ClientLevelData.Instance.GetLevelCtrl(ServerPlayer.Instance.data.level + 1 - addLevel).levelExp - lastLevelUpExp;
    }

    /// <summary>
    /// Waits 0.4 s, then moves fenZi toward moveTo by changeExp * 0.05 / moveTime every 0.05 s, so
    /// the fill takes about moveTime seconds. For example, changeExp 300 with moveTime 0.5 gives
    /// steps of 30, about ten ticks. With addLevel above 1 neither branch runs, so nothing animates
    /// and the final branch runs at once.
    /// </summary>
    IEnumerator ShowProgressBar()
    {
        yield return new WaitForSeconds(0.4f);

        float fenZi = 0;
        float fenMu = 0;
        float moveTo = 0;
        float moveTime = 1.0f;
        float changeExp = 0;

        if (addLevel == 0)
        {
            fenZi = 0;
            int lastLevelUpExp = 0;
            if (ServerPlayer.Instance.data.level > 1)
            {
                // No level gained: fill from 0 to current exp within the current level. With
                // thresholds 1000 and 1500 and exp 1200, fenMu is 500 and moveTo is 200, so the
                // bar ends near 0.4.
                lastLevelUpExp = ClientLevelData.Instance.GetLevelCtrl(GamePlayer.Instance.data.playerLevel).levelExp;
            }
            fenMu = ClientLevelData.Instance.GetLevelExp(GamePlayer.Instance.data.playerLevel + 1) - lastLevelUpExp;
            moveTo = GamePlayer.Instance.data.exp - lastLevelUpExp;
            moveTime = 0.5f;
        }
        else if (addLevel == 1)
        {
            // One level gained: fill from the pre-battle progress up to full.
            int lastLevelUpExp = 0;
            if (ServerPlayer.Instance.data.level > 2)
            {
                lastLevelUpExp = ClientLevelData.Instance.GetLevelCtrl(ServerPlayer.Instance.data.level - 1).levelExp;
            }
            fenZi = GamePlayer.Instance.data.exp - addExp - lastLevelUpExp;
            fenMu = ClientLevelData.Instance.GetLevelExp(GamePlayer.Instance.data.playerLevel) - lastLevelUpExp;
            moveTo = fenMu;
            moveTime = 0.3f;
        }

        changeExp = moveTo - fenZi;

        // The last step can pass moveTo slightly, because steps are fixed fractions.
        while (fenZi < moveTo)
        {
            fenZi += changeExp * 0.05f / moveTime;
            SetProgressBar(fenZi, fenMu);
            yield return new WaitForSeconds(0.05f);
        }

        // If the bar never moved, the fill is hidden so an empty bar shows nothing.
        if (fenZi == 0)
        {
            slider.foreground.gameObject.SetActive(false);
        }

        // Forces the bar full and shows the new level, then opens the level-up panel at z -150
        // under this object's first child. Setting addLevel to 0 makes the second ShowProgressBar
        // run, started when that panel closes, take the no-level branch for the new level.
        if (addLevel == 1)
        {
            slider.sliderValue = 1;
            levelCurShowLabel.text = ServerPlayer.Instance.data.level.ToString();

            levelUpObj = Instantiate(levelUpPrefab) as GameObject;
            levelUpObj.SetActive(true);
            levelUpObj.transform.parent = transform.GetChild(0);
            levelUpObj.transform.localPosition = new Vector3(0, 0, -150);
            levelUpObj.transform.localScale = Vector3.one;

            LevelUpManager manager = levelUpObj.GetComponent<LevelUpManager>();
            manager.leveUpPanelCloseOkCallback += HandleLevelUpPanelClosed;
            manager.InitData(ServerPlayer.Instance.data.level);
            addLevel = 0;
        }
        else
        {
            // Re-enables the Box collider that RewardManager.CheckResult disabled on a win.
            HxSingleMono<RewardManager>.Ins.Box.enabled = true;

            PlayAlphaTween();
        }
    }

    private void HandleLevelUpPanelClosed()
    {
        slider.foreground.gameObject.SetActive(true);
        StartCoroutine(ShowProgressBar());
    }

    private void PlayAlphaTween()
    {
        // Pulses the alpha between 1 and 0.3, back and forth.
        myAlpha.gameObject.SetActive(true);
        myAlpha.enabled = true;
        myAlpha.from = 1;
        myAlpha.to = 0.3f;
        myAlpha.style = UITweener.Style.PingPong;
        myAlpha.Reset();
        myAlpha.Play(true);
    }

    private void LevelUpFinished()
    {

    }
}
