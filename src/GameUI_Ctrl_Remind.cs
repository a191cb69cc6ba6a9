/*
 * Registers the remind component with one of the main UI manager's per-category callbacks, chosen
 * by its type, and records in the shared GameUI_MainManager.remindFunc dictionary whether its
 * remind state is on. Start subscribes once and then seeds the dictionary if this component has no
 * entry yet. Later callbacks also add an entry only when none exists. An existing entry is never
 * updated here, so the code that reads or removes entries in remindFunc decides when a state is
 * looked up again.
 */
using UnityEngine;

/// <summary>
/// 红点提示脚本
/// </summary>
public class GameUI_Ctrl_Remind : MonoBehaviour {

    public RemindType type;
    public RemindCtrlType ctrlType;
    public GameObject remind;
    /// <summary>
    /// If this is false when Start runs, Start returns at once: the component neither subscribes
    /// nor records a state.
    /// </summary>
    public bool first = true;

    void Start ()
    {

        if (!first)
        {
            return;
        }
        first = false;

        // There is no default case, so a RemindType outside these seven subscribes nothing, though
        // the dictionary is still seeded below.
        switch (type)
        {
            case RemindType.Activity:
                GameUI_MainManager.uiManager.activityRemindCheckCallBack += this.CheckStateCallBack;
                break;
            case RemindType.Team:
                GameUI_MainManager.uiManager.teamRemindCheckCallBack += this.CheckStateCallBack;
                break;
            case RemindType.Award:
                GameUI_MainManager.uiManager.awardRemindCheckCallBack += this.CheckStateCallBack;
                break;
			case RemindType.FuBen:
                GameUI_MainManager.uiManager.fuBenRemindCheckCallBack += this.CheckStateCallBack;
				break;
            case RemindType.Other:
                GameUI_MainManager.uiManager.otherRemindCheckCallBack += this.CheckStateCallBack;
                break;
            case RemindType.Mall:
                GameUI_MainManager.uiManager.mallRemindCheckCallBack += this.CheckStateCallBack;
                break;
            case RemindType.PetEducate:
                GameUI_MainManager.uiManager.petEducateRemindCheckCallBack += this.CheckStateCallBack;
                break;

        }
        
        
        //第一次进入游戏时加载功能红点提示
        if (!GameUI_MainManager.remindFunc.ContainsKey(this))
        {
            // The stored bool is simply GetRemindState for this type and ctrlType pair; the
            // ContainsKey check above keeps Add from throwing on a duplicate key.
            if (GameUI_MainManager.GetRemindState(type, ctrlType))
            {
                GameUI_MainManager.remindFunc.Add(this, true);
            }
            else
            {
                GameUI_MainManager.remindFunc.Add(this, false);
            }

        }

    }

    /// <summary>
    /// A component whose ctrlType is Other reacts when the callback's type equals its own, whatever
    /// ctrl type is passed. Any component also reacts when the passed ctrl type equals its own,
    /// whatever type is passed. Example: a Team/Other component reacts to (Team, anything) and to
    /// (any type, Other).
    /// </summary>
    void CheckStateCallBack(RemindType _type, RemindCtrlType _ctrlType)
    {
        if (ctrlType == RemindCtrlType.Other && _type == this.type)
        {
            // Only a missing entry is added, so a value recorded earlier stays unchanged even if
            // the state has since changed.
            if (!GameUI_MainManager.remindFunc.ContainsKey(this))
            {
                if (GameUI_MainManager.GetRemindState(type, ctrlType))
                {
                    GameUI_MainManager.remindFunc.Add(this, true);
                }
                else
                {
                    GameUI_MainManager.remindFunc.Add(this, false);
                }

            }
        }
        else if (_ctrlType == this.ctrlType)
        {
            if (!GameUI_MainManager.remindFunc.ContainsKey(this))
            {
                if (GameUI_MainManager.GetRemindState(type, ctrlType))
                {
                    GameUI_MainManager.remindFunc.Add(this, true);

                }
                else
                {
                    GameUI_MainManager.remindFunc.Add(this, false);
                }

            }
        }
    }
}
