/*
 * Holds the dialogue panels and sends this object's button messages to DialogueControl.
 */
using UnityEngine;

public class GameUI_Ctrl_DialogueClip : MonoBehaviour
{
    public DialogueBase player;
    public DialogueBase npc;

    void Start()
    {
        gameObject.GetComponent<UIButtonMessage>().target = DialogueControl.instance.gameObject;
    }
}
