/*
 * Drives a scrolling pet picker that shows a card list through a pool of at most seven reusable
 * row objects. Init or Ref loads the card list for bagType, updates the empty label, hide button
 * and counter, then sets NeedRef and queues ids for rows still to be built. Update then rebinds
 * one existing row per frame, destroys rows the new list no longer needs, and builds one queued
 * row per frame. Once every row is built and the list has seven or more cards, CheckPos moves the
 * top or bottom row to the other end as the list scrolls past triggerObj. ClickCtrl records the
 * selection in a per-mode field or dictionary, and CheckState reapplies the choose tag from that
 * record whenever a row is bound to a pet.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
/// <summary>
/// Selects which card source the panel loads and how ClickCtrl and CheckState treat a pick;
/// UPDATEMAIN and SELL have no case in Init or Ref and fall to the nature-filtered default branch.
/// </summary>
public enum PetBagType
{
    PETBAG,//汉哈合成宠物包
    TEAM,//组队
    UPDATEMAIN,//升级主宠物选择
    UPDATEOTHER,//升级耗材宠物
    TRAIN,//培养可接受的列表
    MELT,//黄金鸟列表
    MELTDOWN,//黄金鸟分解
    EVOLUTION,//进化候选列表
    ADV,//升阶候选列表
    Educate,    //培育宠物栏
    /// <summary>
    /// SELL has no case in CheckState or ClickCtrl, so rows in this mode are never tagged here and
    /// clicks change nothing.
    /// </summary>
    SELL,
}
/// <summary>
/// 宠物背包总管理
/// </summary>
public class GameUI_Ctrl_GamePetChoose : MonoBehaviour {

    /// <summary>
    /// Read by Init, Ref, CheckState, ClickCtrl and the exclusion lookup; a change only reaches the
    /// loaded list on the next Init or Ref.
    /// </summary>
    public PetBagType bagType;
    /// <summary>
    /// Reference object whose world y CheckPos compares with the first and seventh rows to decide
    /// when to move a row.
    /// </summary>
    public GameObject triggerObj;
    /// <summary>
    /// True when the loaded list has seven or more cards, more than the row pool can show at once;
    /// Update only calls CheckPos while it is set.
    /// </summary>
    public bool needChange;
    /// <summary>
    /// Card nature filter passed to GetNatureCards in the default branch of Init and Ref.
    /// </summary>
    public eCardNature nature;
    //列表
    public List<GameUI_Ctrl_PetBag> pets = new List<GameUI_Ctrl_PetBag>();
    //合成宝箱选择的宠物列表
    public Dictionary<string, string> bagChoose = new Dictionary<string, string>();
    //升级的宠物列表
    public Dictionary<string, string> upgradeList = new Dictionary<string, string>();
    //黄金鸟列表
    public Dictionary<string, string> meltList = new Dictionary<string, string>();
    //不能选择的列表
    public Dictionary<string, string> removeList = new Dictionary<string, string>();
    //可选列表
    public List<string> ids = new List<string>();
    //上限
    public int maxChooseCount;
    //当前选择数
    public UILabel nowChooseCount;
    /// <summary>
    /// Caption beside nowChooseCount; TEAM mode disables both in Init.
    /// </summary>
    public UILabel nowChooseCountName;
    
    //当前Team选择
    public GameUI_Ctrl_PetBag nowChooseTeamCtrl;
    //当前Train选择
    public GameUI_Ctrl_PetBag nowChooseTrainCtrl;
    //升级选择
    public GameUI_Ctrl_PetBag nowChooseUpdateMainCtrl;
    public GameUI_Ctrl_PetBag nowChooseUpdateOtherCtrl;
    /// <summary>
    /// Row tagged in Educate mode; CheckState skips Educate rows while this is null and points it
    /// at whichever row gets bound to educatePetId.
    /// </summary>
    public GameUI_Ctrl_PetBag nowChooseEducateCtrl;
    /// <summary>
    /// Row tagged in MELTDOWN mode; ClickCtrl untags it before tagging the newly clicked row.
    /// </summary>
    public GameUI_Ctrl_PetBag nowChooseMeltDownCtrl;
    /// <summary>
    /// Row tagged in ADV mode; ClickCtrl untags it before tagging the newly clicked row, and Clear
    /// releases it.
    /// </summary>
    public GameUI_Ctrl_PetBag nowChooseAdvCtrl;
    // 升级的zhu id
    public string updatePetId;
    //培育宠物ID
    public string educatePetId;
    //组队宠物ID
    public string teamId;
    //训练宠物ID
    public string trainId;
    //分解宠物ID
    public string meltDownId;
    //进化宠物id
    public string evolutionId;
    //升阶宠物id
    public string advId;
    //隐藏按钮类
    public GameObject hide;
    //当前列表
    public List<GameCardCtrl> gamePetList;
    //每个的距离
    public float offect;
    //初始x位置
    public float startPosX;
    //初始y位置
    public float startPosY;
    //没有宠物的Lable
    public UILabel emptyTag;
    /// <summary>
    /// Row template; MakeOnePet clones it under tableItem for each new pool row.
    /// </summary>
    public GameObject baseItem;
    /// <summary>
    /// Parent of the rows; when its GameObject is inactive and no ids are queued, Update calls
    /// GameUI_GamePet.Ins.MakeOver each frame.
    /// </summary>
    public UITable tableItem;
    /// <summary>
    /// Set by Init and Ref so Update walks the existing rows from refIndex and rebinds them to the
    /// new list; cleared once refIndex reaches pets.Count.
    /// </summary>
    public bool NeedRef;
    /// <summary>
    /// Next row to rebind; grows by one per rebinding frame, but stays put when the surplus row at
    /// that index is destroyed.
    /// </summary>
    public int refIndex;

    /// <summary>
    /// Rebinds the list's rows for a new nature filter; only the default branch (UPDATEMAIN, SELL)
    /// uses the nature.
    /// </summary>
    public void ChangeNature(eCardNature _nature)
    {
        // Stored before Ref runs, because Ref reads nature when it calls GetNatureCards.
        nature = _nature;
        Ref();
    }

    /// <summary>
    /// 清空列表
    /// </summary>
    public void Clear()
    {
        // Each row's Clear runs before its slot is nulled and the list emptied; no Destroy call is
        // made here.
        for (int i = 0; i < pets.Count; i++)
        {
            pets[i].Clear();
            pets[i] = null;
        }
        pets.Clear();
        // Each remembered selection row is cleared and dropped; the ids kept next to them, such as
        // teamId and educatePetId, are left unchanged.
        if (nowChooseTeamCtrl != null)
        {
            nowChooseTeamCtrl.Clear();
            nowChooseTeamCtrl = null;
        }
        if (nowChooseTrainCtrl != null)
        {
            nowChooseTrainCtrl.Clear();
            nowChooseTrainCtrl = null;
        }
        if (nowChooseUpdateMainCtrl != null)
        {
            nowChooseUpdateMainCtrl.Clear();
            nowChooseUpdateMainCtrl = null;
        }
        if (nowChooseUpdateOtherCtrl != null)
        {
            nowChooseUpdateOtherCtrl.Clear();
            nowChooseUpdateOtherCtrl = null;
        }
        if (nowChooseEducateCtrl != null)
        {
            nowChooseEducateCtrl.Clear();
            nowChooseEducateCtrl = null;
        }
        if (nowChooseAdvCtrl != null)
        {
            nowChooseAdvCtrl.Clear();
            nowChooseAdvCtrl = null;
        }

        // Init and Ref write to emptyTag in every mode, so it has to be assigned again before
        // either is called after Clear.
        emptyTag = null;

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init() {
            // Each mode loads its own card list and shows emptyTag only when that list is empty;
            // the cases differ in which selection they reset and how they set hide and the
            // counter.
            switch (bagType)
            {
                case PetBagType.PETBAG:
                    gamePetList = GetBagCard();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    // PETBAG starts with nothing picked, so earlier picks are dropped and hide is
                    // shown.
                    hide.SetActive(true);
                    bagChoose.Clear();
                    break;
                case PetBagType.UPDATEOTHER:
                    gamePetList = GetUpgradeCards();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    // upgradeList is not cleared, so earlier picks survive a reload; hide is
                    // turned off while any remain.
                    if (upgradeList.Keys.Count > 0)
                    {
                        hide.SetActive(false);
                    }
                    else
                    {
                        hide.SetActive(true);
                    }
                    // The 8 matches the fixed cap ClickCtrl enforces for UPDATEOTHER; three picks
                    // show 3/8.
                    nowChooseCount.text = upgradeList.Keys.Count.ToString() + "/8";
                    break;
                case PetBagType.Educate:
                    // Educate drops both the chosen id and row, so CheckState leaves Educate tags
                    // alone until the next click.
                    educatePetId = string.Empty;
                    nowChooseEducateCtrl = null;
                    gamePetList = GetEducateCards();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    hide.SetActive(true);
                    break;
                case PetBagType.TEAM:
                    // Only teamId is reset; nowChooseTeamCtrl still holds the row tagged before,
                    // which ClickCtrl untags on the next click.
                    teamId = string.Empty;
                    gamePetList = GetTeamCards();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    // TEAM allows one pick, so the count label and its caption are hidden.
                    nowChooseCount.enabled = false;
                    nowChooseCountName.enabled = false;
                    break;
                case PetBagType.TRAIN:
                    gamePetList = GetTrainCard();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    break;
                case PetBagType.MELT:
                    gamePetList = GetMeltCard();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    // meltList also survives a reload; with 2 picks and maxChooseCount 5 the label
                    // reads 2/5.
                    nowChooseCount.text = meltList.Keys.Count.ToString() + "/" + maxChooseCount.ToString();
                    break;
                case PetBagType.MELTDOWN:
                    // With meltDownId emptied, CheckState untags every MELTDOWN row as it is
                    // rebound.
                    meltDownId = string.Empty;
                    gamePetList = GetMeltDownCard();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    break;
                case PetBagType.EVOLUTION:
                    gamePetList = GetEvolutionCard();
                    if (gamePetList.Count == 0)
                    {
                        // EVOLUTION and ADV blank the empty label's text before showing it.
                        emptyTag.text = string.Empty;
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    break;
                case PetBagType.ADV:
                    gamePetList = GetAdvCard();
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.text = string.Empty;
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    break;
                default:
                    // UPDATEMAIN and SELL land here: the cards of the chosen nature minus
                    // GetNeedToRemoveNatureCards; only this branch checks hide for null.
                    gamePetList = GetNatureCards(bagType,nature);
                    if (gamePetList.Count == 0)
                    {
                        emptyTag.enabled = true;
                    }
                    else
                    {
                        emptyTag.enabled = false;
                    }
                    if (hide != null)
                    {
                        hide.SetActive(true);
                    }
                    break;
            }
            // Seven is the row pool size; with exactly seven cards needChange is set, yet
            // ShowsFirstCard and ShowsLastCard both hold, so CheckPos moves nothing.
            if (gamePetList.Count >= 7)
            {
                needChange = true;
            }
            else
            {
                needChange = false;
            }

            // Rows already built are rebound (as in Ref) and only the rows missing from the first
            // min(Count, 7) are queued. For example, 3 cards queue 3 ids and 20 cards queue 7.
            NeedRef = true;
            // Rebinding restarts from the top row.
            refIndex = 0;
            // Ids still queued from an earlier load are discarded before the new ones are queued.
            ids.Clear();
            for (int i = pets.Count; i < 7; i++)
            {
                if (i <= (gamePetList.Count - 1))
                {
                    ids.Add(gamePetList[i].id);
                }
            }
    
    }
    /// <summary>
    /// 刷新
    /// </summary>
    public void Ref()
    {
        // Loads the list as Init does, except that TEAM leaves the count labels as they are, ids
        // already queued are kept, and the panel position and clip are reset at the end.
        switch (bagType)
        {
            case PetBagType.PETBAG:
                gamePetList = GetBagCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                hide.SetActive(true);
                bagChoose.Clear();
                break;
            case PetBagType.UPDATEOTHER:
                gamePetList = GetUpgradeCards();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                if (upgradeList.Keys.Count > 0)
                {
                    hide.SetActive(false);
                }
                else
                {
                    hide.SetActive(true);
                }
                nowChooseCount.text = upgradeList.Keys.Count.ToString() + "/8";
                break;
            case PetBagType.Educate:
                educatePetId = string.Empty;
                nowChooseEducateCtrl = null;
                gamePetList = GetEducateCards();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                hide.SetActive(true);
                break;
            case PetBagType.TEAM:
                teamId = string.Empty;
                gamePetList = GetTeamCards();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                break;
            case PetBagType.TRAIN:
                gamePetList = GetTrainCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                break;
            case PetBagType.MELT:
                gamePetList = GetMeltCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                nowChooseCount.text = meltList.Keys.Count.ToString() + "/" + maxChooseCount.ToString();
                break;
            case PetBagType.MELTDOWN:
                meltDownId = string.Empty;
                gamePetList = GetMeltDownCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                break;
            case PetBagType.EVOLUTION:
                gamePetList = GetEvolutionCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.text = string.Empty;
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                break;
            case PetBagType.ADV:
                gamePetList = GetAdvCard();
                if (gamePetList.Count == 0)
                {
                    emptyTag.text = string.Empty;
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                break;
            default:
                gamePetList = GetNatureCards(bagType, nature);
                if (gamePetList.Count == 0)
                {
                    emptyTag.enabled = true;
                }
                else
                {
                    emptyTag.enabled = false;
                }
                if (hide != null)
                {
                    hide.SetActive(true);
                }
                break;
        }
        if (gamePetList.Count >= 7)
        {
            needChange = true;
        }
        else
        {
            needChange = false;
        }
        //创建指定新排序
        NeedRef = true;
        refIndex = 0;
        // A list that grew gets its missing rows (up to the pool of seven) built after the rebinding.
        for (int i = pets.Count + ids.Count; i < gamePetList.Count && i < 7; i++)
        {
            ids.Add(gamePetList[i].id);
        }

        // Puts the panel's local y and clip y back to fixed values to match the rows Update
        // repositions from startPosY; clipRange is a Vector4, a struct, so the edited copy must be
        // assigned back.
        gameObject.transform.localPosition = new Vector3(transform.localPosition.x, 22.00f, 0f);
        Vector4 clip = gameObject.GetComponent<UIPanel>().clipRange;
        clip.y = -23;
        gameObject.GetComponent<UIPanel>().clipRange = clip;
    }

    /// <summary>
    /// Builds one pool row per call for the id at the front of ids, which must not be empty; Update
    /// calls it at most once per frame.
    /// </summary>
    private void MakeOnePet()
    {
        GameObject row = (GameObject)Instantiate(baseItem);
        row.transform.parent = tableItem.gameObject.transform;
        GameUI_Ctrl_PetBag ctrl = row.GetComponent<GameUI_Ctrl_PetBag>();
        // A new row takes the next pool slot, so its index is also its card index; the third row
        // gets index 2 and sits at startPosY - 2 * offect.
        ctrl.index = pets.Count;
        ctrl.baseIndex = pets.Count;
        if (ctrl.index == 0)
        {
            // Row 0 gets its own name; Update reapplies the same naming when rows are rebound.
            row.name = "ECard0_Bag_Pet";
        }
        else
        {
            row.name = "ECard" + ctrl.baseIndex.ToString();
        }
        row.transform.localPosition = new Vector3(startPosX, startPosY - (offect * ctrl.index));

        pets.Add(ctrl);

        // The id leaves the queue before Init, so the next frame builds the following row.
        ctrl.petId = ids[0];
        ids.RemoveAt(0);
        ctrl.Init();
        // CheckState tags the new row if its pet is in the current selection.
        CheckState(pets[pets.Count - 1]);

        row.SetActive(true);
    }

    /// <summary>
    /// Swaps one card object for another at the same list position, found through List.IndexOf; an
    /// unknown preCard is ignored, and no row is rebound, so a row showing it keeps its old id
    /// until the next rebind or move.
    /// </summary>
    public void ChangePet(GameCardCtrl preCard,GameCardCtrl nowCard)
    {
        int preIndex = gamePetList.IndexOf(preCard);
        if (preIndex == -1)
        {
            return;
        }
        gamePetList[preIndex] = nowCard;
    }

    /// <summary>
    /// Carries out the work queued by Init and Ref in steps: at most one rebind or removal plus one
    /// new row per frame.
    /// </summary>
    private void Update()
    {
        if (NeedRef)
        {
            if (pets.Count > refIndex)
            {
                // Existing rows are rebound in order to the card at the same index, given back
                // their default name and slot position, then retagged.
                if (gamePetList.Count > refIndex)
                {
                    pets[refIndex].petId = gamePetList[refIndex].id;
                    if (refIndex == 0)
                    {
                        pets[refIndex].name = "ECard0_Bag_Pet";
                    }
                    else
                    {
                        pets[refIndex].name = "ECard" + refIndex.ToString();
                    }
                    pets[refIndex].index = refIndex;
                    pets[refIndex].baseIndex = refIndex;
                    pets[refIndex].gameObject.transform.localPosition = new Vector3(startPosX, startPosY - (offect * pets[refIndex].index), 0f);
                    pets[refIndex].Init();
                    CheckState(pets[refIndex]);
                    refIndex++;
                }
                else
                {
                    // Rows past the new list's end are destroyed; refIndex stays, so the next
                    // frame checks the row that slid into this slot. Seven rows and a three-card
                    // list take three frames to rebind, four to destroy and one more to clear
                    // NeedRef.
                    GameUI_Ctrl_PetBag removed = pets[refIndex];
                    pets.Remove(removed);
                    Destroy(removed.gameObject);
                }
            }
            else
            {
                NeedRef = false;
            }
        }
        // New rows are built while rebinding is still running, one per frame, until the queue is
        // empty.
        if (ids.Count != 0)
        {
            MakeOnePet();
        }
        else
        {
            // With nothing queued and the table hidden, MakeOver runs on the GameUI_GamePet
            // instance if one exists, and again every frame while both hold.
            if (!tableItem.gameObject.activeSelf)
            {
                if (GameUI_GamePet.Ins != null)
                {
                    GameUI_GamePet.Ins.MakeOver();
                }
            }
            else
            {
                // Row moving starts only once no rows are queued.
                if (needChange)
                {
                    if (ids.Count == 0)
                    {
                        CheckPos();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 检查移动位置
    /// </summary>
    public void CheckPos()
    {
        // Needs at least seven rows in pets, since it reads pets[6].
        GameObject firstRow = pets[0].gameObject;
        GameObject lastRow = pets[6].gameObject;
        float firstOffset = firstRow.transform.position.y - triggerObj.transform.position.y;

        float lastOffset = lastRow.transform.position.y - triggerObj.transform.position.y;

        // The sum is twice the distance from triggerObj to the midpoint of the top and bottom
        // rows; the list counts as off centre when it passes 150 either way, and at most one row
        // moves per call.
        float offset = firstOffset + lastOffset;
        if (offset < -150)
        {
            // Below the trigger, earlier cards must come into view: the bottom row moves up seven
            // row spacings to just above the top row and takes the card seven before, so index 10
            // becomes 3; ShowsFirstCard stops this at card 0.
            if (!ShowsFirstCard())
            {
                pets[6].gameObject.transform.localPosition += new Vector3(0, offect * 7);
                GameUI_Ctrl_PetBag moved = pets[6];
                pets.RemoveAt(6);
                pets.Insert(0, moved);
                moved.index = moved.index - 7;
                moved.petId = gamePetList[moved.index].id;
                moved.Init();
                CheckState(moved);
            }
        }
        else if (offset > 150)
        {
            // Above the trigger, the top row moves below the bottom row and takes the card seven
            // after, so index 0 becomes 7; ShowsLastCard stops this at the last card so the index
            // stays in range.
            if (!ShowsLastCard())
            {
                pets[0].gameObject.transform.localPosition -= new Vector3(0, offect * 7);
                GameUI_Ctrl_PetBag moved = pets[0];
                pets.RemoveAt(0);
                pets.Add(moved);
                moved.index = moved.index + 7;
                moved.petId = gamePetList[moved.index].id;
                moved.Init();
                CheckState(moved);
            }
        }
    }

    /// <summary>
    /// 检查item是否被选中
    /// </summary>
    /// <param name="ctrl"></param>
    public void CheckState(GameUI_Ctrl_PetBag ctrl)
    {
        // Recomputes a row's choose tag from its current petId, so a recycled or rebound row shows
        // the selection of the pet it now holds, not of the one it held before.
        switch (bagType)
        {
            case PetBagType.PETBAG:
                if (bagChoose.ContainsKey(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.TEAM:
                // Single-pick modes compare the stored id with string Equals, so the stored id
                // must not be null when this runs.
                if (teamId.Equals(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.EVOLUTION:
                if (evolutionId.Equals(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.ADV:
                if (advId.Equals(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.TRAIN:
                if (trainId.Equals(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.MELTDOWN:
                if (meltDownId.Equals(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            // UPDATEMAIN leaves the tag as it is.
            case PetBagType.UPDATEMAIN:
                break;
            case PetBagType.UPDATEOTHER:
                if (upgradeList.ContainsKey(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;

            case PetBagType.MELT:
                if (meltList.ContainsKey(ctrl.petId))
                {
                    ctrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
            case PetBagType.Educate:
                // Educate changes nothing until a row has been chosen; a row matching educatePetId
                // becomes nowChooseEducateCtrl, so the pick follows the pet from row to row.
                if (nowChooseEducateCtrl == null)
                {
                    return;
                }
                if (educatePetId.Equals(ctrl.petId))
                {
                    nowChooseEducateCtrl = ctrl;
                    nowChooseEducateCtrl.AddChooseTag();
                }
                else
                {
                    ctrl.CancelChooseTag();
                }
                break;
        }
    }

    /// <summary>
    /// 是否为第一格
    /// </summary>
    /// <returns></returns>
    public bool ShowsFirstCard()
    {
        // The top row holding card 0 means the view is at the start, so CheckPos moves no row
        // upward.
        if (pets[0].index == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 是否为最后一格
    /// </summary>
    /// <returns></returns>
    public bool ShowsLastCard()
    {
        // Reads pets[6], so it needs the full pool of seven rows; true when the bottom row holds
        // the last card.
        if (pets[6].index == (gamePetList.Count - 1))
        {
            return true;
        }
        return false;
    }

    public void Over()
    {
    }

    /// <summary>
    /// 按钮点击
    /// </summary>
    /// <param name="obj"></param>
    public void ClickCtrl(GameObject obj)
    {
        // The clicked object must carry a GameUI_Ctrl_PetBag; its petId is the pet it shows now,
        // which may differ from when the row was built because rows are moved and rebound.
        string petId = obj.GetComponent<GameUI_Ctrl_PetBag>().petId;
        switch (bagType)
        {
            // Single-pick modes untag the previous row, tag the clicked one, keep its id and turn
            // hide off.
            case PetBagType.TEAM:
                if (nowChooseTeamCtrl != null)
                {
                    nowChooseTeamCtrl.CancelChooseTag();
                }
                nowChooseTeamCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseTeamCtrl.AddChooseTag();
                hide.SetActive(false);
                teamId = nowChooseTeamCtrl.petId;
                break;
            case PetBagType.EVOLUTION:
                // EVOLUTION keeps its row in nowChooseTeamCtrl, the same field TEAM uses, while
                // the id goes to evolutionId.
                if (nowChooseTeamCtrl != null)
                {
                    nowChooseTeamCtrl.CancelChooseTag();
                }
                nowChooseTeamCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseTeamCtrl.AddChooseTag();
                hide.SetActive(false);
                evolutionId = nowChooseTeamCtrl.petId;
                break;
            case PetBagType.ADV:
                if (nowChooseAdvCtrl != null)
                {
                    nowChooseAdvCtrl.CancelChooseTag();
                }
                nowChooseAdvCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseAdvCtrl.AddChooseTag();
                hide.SetActive(false);
                advId = nowChooseAdvCtrl.petId;
                break;
            case PetBagType.MELTDOWN:
                if (nowChooseMeltDownCtrl != null)
                {
                    nowChooseMeltDownCtrl.CancelChooseTag();
                }
                nowChooseMeltDownCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseMeltDownCtrl.AddChooseTag();
                hide.SetActive(false);
                meltDownId = nowChooseMeltDownCtrl.petId;
                break;
            case PetBagType.PETBAG:
                GameUI_Ctrl_PetBag bagPet = obj.GetComponent<GameUI_Ctrl_PetBag>();
                // PETBAG toggles the pet in bagChoose with no limit; the dictionary serves as a
                // set, with null values.
                if (bagChoose.ContainsKey(bagPet.petId))
                {
                    bagPet.CancelChooseTag();
                    bagChoose.Remove(bagPet.petId);
                }
                else
                {
                    bagPet.AddChooseTag();
                    bagChoose.Add(bagPet.petId, null);
                }
                // hide is shown only while nothing is picked.
                if (bagChoose.Keys.Count != 0)
                {
                    hide.SetActive(false);
                }
                else
                {
                    hide.SetActive(true);
                }
                break;

            // UPDATEMAIN only moves the tag: no id is stored, hide is untouched, and CheckState
            // does not restore this tag after a rebind.
            case PetBagType.UPDATEMAIN:
                if (nowChooseUpdateMainCtrl != null)
                {
                    nowChooseUpdateMainCtrl.CancelChooseTag();
                }
                nowChooseUpdateMainCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseUpdateMainCtrl.AddChooseTag();

                break;

            case PetBagType.Educate:
                if (nowChooseEducateCtrl != null)
                {
                    nowChooseEducateCtrl.CancelChooseTag();
                }
                nowChooseEducateCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseEducateCtrl.AddChooseTag();
                educatePetId = nowChooseEducateCtrl.petId;
                hide.SetActive(false);
                break;

            case PetBagType.MELT:
                GameUI_Ctrl_PetBag melt = obj.GetComponent<GameUI_Ctrl_PetBag>();
                if (meltList.ContainsKey(melt.petId))
                {
                    melt.CancelChooseTag();
                    meltList.Remove(melt.petId);
                }
                else
                {
                    // Adding past maxChooseCount is refused with a confirm dialog showing the
                    // LANG_137 message, and the tag stays off; removing is always allowed.
                    if (meltList.Keys.Count >= maxChooseCount)
                    {
                        GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.SHOW, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_137));
                        GameUI_Con_Other_Confirm.Ins.InstanceUIObj();

                    }
                    else
                    {
                        melt.AddChooseTag();
                        meltList.Add(melt.petId, null);
                    }
                }
                if (meltList.Keys.Count != 0)
                {
                    hide.SetActive(false);
                }
                else
                {
                    hide.SetActive(true);
                }
                nowChooseCount.text = meltList.Keys.Count.ToString() + "/" + maxChooseCount.ToString();
                break;
            case PetBagType.UPDATEOTHER:
                GameUI_Ctrl_PetBag upgradePet = obj.GetComponent<GameUI_Ctrl_PetBag>();
                if (upgradeList.ContainsKey(upgradePet.petId))
                {
                    upgradePet.CancelChooseTag();
                    upgradeList.Remove(upgradePet.petId);
                }
                else
                {
                    // Works like MELT but with a fixed cap of 8: with 8 picks a ninth click only
                    // opens the dialog and the label stays 8/8.
                    if (upgradeList.Keys.Count >= 8)
                    {
                        GameUI_Con_Other_Confirm.Ins.SetConfirm(GameConfirmType.SHOW, ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_137));
                        GameUI_Con_Other_Confirm.Ins.InstanceUIObj();
                    }
                    else
                    {
                        upgradePet.AddChooseTag();
                        upgradeList.Add(upgradePet.petId, null);
                    }
                }
                if (upgradeList.Keys.Count != 0)
                {
                    hide.SetActive(false);
                }
                else
                {
                    hide.SetActive(true);
                }
                nowChooseCount.text = upgradeList.Keys.Count.ToString() + "/8";
                break;
            case PetBagType.TRAIN:
                if (nowChooseTrainCtrl != null)
                {
                    nowChooseTrainCtrl.CancelChooseTag();
                }
                nowChooseTrainCtrl = obj.GetComponent<GameUI_Ctrl_PetBag>();
                nowChooseTrainCtrl.AddChooseTag();
                trainId = nowChooseTrainCtrl.petId;
                hide.SetActive(false);
                break;
        }


    }



    /// <summary>
    /// 获取宠物包内的卡牌
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetBagCard()
    {
        // Every getter hands the work to the GameCards singleton; PETBAG and TRAIN both sort the
        // eCardNature.None entry by quality and level.
        return GameCards.Instance.SortCardByQualityAndLevelDown(GameCards.Instance.allCardDic[eCardNature.None]);
    }
    /// <summary>
    /// 获取升级调料列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetUpgradeCards()
    {
        return GameCards.Instance.GetUpgradeCard(removeList);
    }
    /// <summary>
    /// 获取培育列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetEducateCards()
    {
        return GameCards.Instance.SortEducateCards(removeList);
    }
    /// <summary>
    /// 获取队伍选择列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetTeamCards()
    {
        return GameCards.Instance.SortTeamCard(GameCards.Instance.allCardDic[eCardNature.None]);
    }
    /// <summary>
    /// 获取训练场列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetTrainCard()
    {
        return GameCards.Instance.SortCardByQualityAndLevelDown(GameCards.Instance.allCardDic[eCardNature.None]);
    }
    /// <summary>
    /// 获取黄金鸟候选列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetMeltCard()
    {
        return GameCards.Instance.AutoGetMeltCard();
    }
    /// <summary>
    /// 获取能分解的宠物列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetMeltDownCard()
    {
        return GameCards.Instance.GetMeltDownCard();
    }
    /// <summary>
    /// 获取可以进化的宠物列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetEvolutionCard()
    {
        return GameCards.Instance.GetEvolutionCard();
    }
    /// <summary>
    /// 获取可以升阶的宠物列表
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetAdvCard()
    {
        return GameCards.Instance.GetAdvCard();
    }
    /// <summary>
    /// 获取属性卡牌
    /// </summary>
    /// <returns></returns>
    public List<GameCardCtrl> GetNatureCards(PetBagType type,eCardNature nature)
    {
        // Copies allCardDic[nature] in order, leaving out the cards GetNeedToRemoveNatureCards
        // lists; a null list, as TRAIN returns, keeps every card. The dictionary indexer throws if
        // nature has no entry.
        List<GameCardCtrl> cardCtrlList = new List<GameCardCtrl>();
        List<GameCardCtrl> inCardCtrlList = GameCards.Instance.allCardDic[nature];
        List<GameCardCtrl> needRemoveCardCtrlList = GetNeedToRemoveNatureCards(type, nature);
        foreach (GameCardCtrl cardCtrl in inCardCtrlList)
        {
            if (needRemoveCardCtrlList == null)
            {
                cardCtrlList.Add(cardCtrl);
            }
            else if (!needRemoveCardCtrlList.Contains(cardCtrl))
            {
                cardCtrlList.Add(cardCtrl);

            }
        }

        return cardCtrlList;
    }
    /// <summary>
    /// 获取剔除宠物
    /// </summary>
    /// <param name="type"></param>
    /// <param name="nature"></param>
    /// <returns></returns>
    public List<GameCardCtrl> GetNeedToRemoveNatureCards(PetBagType type, eCardNature nature)
    {
        // Builds the exclusion list for GetNatureCards; from Init and Ref only UPDATEMAIN and SELL
        // reach it, and types with no case get an empty list.
        List<GameCardCtrl> cardCtrlList = new List<GameCardCtrl>();
        switch (type)
        {
            case PetBagType.Educate:
                List<GameCardCtrl> allCardCtrlList = GameCards.Instance.allCardDic[nature];
                foreach (GameCardCtrl cardCtrl in allCardCtrlList)
                {
                    // Educate excludes cards at their max level and any card held by a GameEducate
                    // slot; the Contains check keeps a card that meets both from being listed
                    // twice.
                    if (cardCtrl.level == cardCtrl.data.maxLevel)
                    {
                        cardCtrlList.Add(cardCtrl);
                    }
                }
                foreach (GameEducateCtrl educateCtrl in GameEducate.Instance.ctrls)
                {
                    if (educateCtrl != null)
                    {
                        GameCardCtrl cardCtrl = educateCtrl.card;
                        if (cardCtrl != null)
                        {
                            if (!cardCtrlList.Contains(cardCtrl))
                            {
                                cardCtrlList.Add(cardCtrl);
                            }
                        }
                    }
                }
                break;
            case PetBagType.TRAIN:
                // TRAIN returns null instead of a list, which GetNatureCards reads as no
                // exclusions.
                return null;
            case PetBagType.UPDATEMAIN:
                break;
            case PetBagType.UPDATEOTHER:
                // Team members are excluded when their nature matches or the filter is None; empty
                // team slots are skipped. SELL and TEAM below apply the same rule.
                foreach (var item in GameTeam.Instance.teams)
                {
                    if (item.card != null)
                    {
                        if (item.card.nature == nature || nature == eCardNature.None)
                        {
                            cardCtrlList.Add(item.card);
                        }
                    }
                }
                break;
            case PetBagType.SELL:
                foreach (var item in GameTeam.Instance.teams)
                {
                    if (item.card != null)
                    {
                        if (item.card.nature == nature || nature == eCardNature.None)
                        {
                            cardCtrlList.Add(item.card);
                        }
                    }
                }
                break;
            case PetBagType.TEAM:
                foreach (var item in GameTeam.Instance.teams)
                {
                    if (item.card != null)
                    {
                        if (item.card.nature == nature || nature == eCardNature.None)
                        {
                            cardCtrlList.Add(item.card);
                        }
                    }
                }
                break;
        }
        return cardCtrlList;
    }

    /// <summary>
    /// 默认选择第一个
    /// </summary>
    public void ChooseFirst()
    {
        // Tags the first row only and changes no selection field, so the next CheckState on that
        // row clears the tag unless the stored pick agrees; pets must not be empty.
        pets[0].AddChooseTag();
    }

}
