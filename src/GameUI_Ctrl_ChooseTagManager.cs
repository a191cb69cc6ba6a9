/*
 * Applies the same action to every tag in the array: Init unmarks all of them, ChooseAll marks all
 * of them, and Clear releases each tag's sprite.
 */
using UnityEngine;

public class GameUI_Ctrl_ChooseTagManager : MonoBehaviour {
    public GameUI_Ctrl_ChooseTag[] tags;

    public void Init()
    {
        for(int i = 0; i < tags.Length; i++)
        {
            tags[i].RemoveTag();
        }
    }

    public void ChooseAll()
    {
        for (int i = 0; i < tags.Length; i++)
        {
            tags[i].AddTag();
        }
    }

    /// <summary>
    /// After this, Init or ChooseAll would reach tags that no longer have a sprite.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < tags.Length; i++)
        {
            tags[i].Clear();
        }
    }
}
