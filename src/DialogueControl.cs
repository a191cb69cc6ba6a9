/*
 * Plays a conversation loaded by talk id as a sequence of lines split across a player panel and an
 * npc panel, where an npcId of "0" marks a player line. InstanceUIObj has to run first, because it
 * creates the panel object and the two DialogueBase references that SetupDialogueData and OpenUI
 * use. CloseUI destroys that object and clears the references again. Each call of RootNextDialogue
 * shows one line. The call after the last line hides the panel, zooms the city camera back out for
 * quest dialogues and reports the quest id to the callback.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class DialogueControl : GameUIConbase
{
    public static DialogueControl instance;
    List<ClientDialogCtrl> dialogueData = new List<ClientDialogCtrl>();
    DialogueBase player;
    DialogueBase npc;
    GameObject DialogueRoot;
    public bool isTalking = false;
    bool isBegin = false;
    int dataIndex = 0;
    DialogueBase currentDialogue;
    int DialogueNumber = 0;

    DialogueOverCallBack dialogueOver;

    string questID = string.Empty;
    public string DialogueID { get; set; }
    void Awake()
    {
        instance = this;
    }

    public override GameObject InstanceUIObj()
    {
        InitObj();
        GameObject go = (GameObject)Instantiate(Resources.Load(uiObjName));
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = new Vector3(1, 1, 1);
        go.SetActive(true);

        InitData();

        GameUI_Ctrl_DialogueClip clip = go.GetComponent<GameUI_Ctrl_DialogueClip>();
        player = clip.player;
        npc = clip.npc;
        DialogueRoot = go;
        return go;
    }

    public void SetupDialogueData(string talkid, string questId, DialogueOverCallBack callback)
    {
        isBegin = true;
        dialogueData.Clear();
        dataIndex = 0;
        questID = questId;
        var data = ClientDialogData.Instance.GetDialogById(talkid);
        // The lines are copied into a new list, so clearing it later leaves the data source
        // untouched.
        dialogueData = new List<ClientDialogCtrl>(data);

        DialogueNumber = dialogueData.Count;

        // With no lines, currentDialogue is left as it was, and DisplayNextDialogue then closes
        // the dialogue at once.
        if (DialogueNumber > 0)
        {
            if (dialogueData[0].npcId.Equals("0"))
            {
                currentDialogue = player;
            }
            else
            {
                currentDialogue = npc;
            }
        }

        dialogueOver = callback;

        OpenUI();
        DisplayAndSetCurDialogue();

        // An empty questId marks a dialogue with no quest, which skips the camera zoom here and in
        // HideLastDialogue.
        if (!questId.Equals(string.Empty))
        {
            CityCameraMoveCtrl.Ins.SetZoomIn();
        }
    }

    void DisplayNextDialogue()
    {
        // An empty dialogue closes at once.
        if (DialogueNumber == 0)
        {
            StartCoroutine(HideLastDialogue());
            return;
        }
        if (dataIndex == 0)
        {
            currentDialogue.DisplayDialogue(dialogueData[dataIndex].npcId, dialogueData[dataIndex].npcName, dialogueData[dataIndex].info);
        }
        else
        {
            if (dialogueData[dataIndex].npcId == dialogueData[dataIndex - 1].npcId && dataIndex > 0)//如果与前面一个人是同一个人说话的
            {
                currentDialogue.SetLabelValue(dialogueData[dataIndex].info);
            }
            else
            {
                if (currentDialogue.type == DialogueBase.DialogueType.player)
                {
                    npc.HideDialogue();
                }
                else
                {
                    player.HideDialogue();
                }
                currentDialogue.DisplayDialogue(dialogueData[dataIndex].npcId, dialogueData[dataIndex].npcName, dialogueData[dataIndex].info);
            }
        }
    }

    IEnumerator HideLastDialogue()
    {
        // An empty dialogue showed no panel, so there is none to hide.
        if (currentDialogue != null)
        {
            currentDialogue.HideDialogue();
        }
        if (!questID.Equals(string.Empty))
        {
            CityCameraMoveCtrl.Ins.SetZoomOut();
        }
        isBegin = false;
        // The callback runs before CloseUI, while the panels still exist.
        if (dialogueOver != null)
        {
            dialogueOver(questID);
        }
        CloseUI();
        yield return 0;
    }

    void RootNextDialogue()
    {
        if (!isBegin)
        {
            return;
        }
        // dataIndex equals DialogueNumber once every line has been shown.
        if (dataIndex >= DialogueNumber)//说的都说完之后再点击就隐藏全部
        {
            StartCoroutine(HideLastDialogue());
            return;
        }
        DisplayAndSetCurDialogue();
    }

    /// <summary>
    /// currentDialogue is chosen one line ahead: after line dataIndex is shown, it is set for the
    /// following line, which DisplayNextDialogue then compares against the previous speaker.
    /// </summary>
    void DisplayAndSetCurDialogue()
    {
        DisplayNextDialogue();
        dataIndex++;
        if (dataIndex < DialogueNumber)
        {
            if (dialogueData[dataIndex].npcId.Equals("0"))
            {
                currentDialogue = player;
            }
            else
            {
                currentDialogue = npc;
            }
        }
    }

    public void OpenUI()
    {
        isTalking = true;
        DialogueRoot.SetActive(true);
    }

    public void CloseUI()
    {
        isTalking = false;
        player = null;
        npc = null;
        currentDialogue = null;
        dialogueData.Clear();
        if (DialogueRoot != null)
        {
            Destroy(DialogueRoot.gameObject);
        }
        DialogueRoot = null;
    }
}
