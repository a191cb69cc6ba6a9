/*
 * Holds the GameUIType that GameUI_Ctrl_BtnOpenState reads to look up a function's open level.
 */
using UnityEngine;

public class GameUI_Ctrl_ButtonUIType : MonoBehaviour {

    public GameUIType uiType;

}
