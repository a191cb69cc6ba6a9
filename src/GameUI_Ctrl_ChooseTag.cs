/*
 * A toggleable selection mark whose chosen state is simply the enabled flag of its tag sprite.
 * Clear drops that sprite reference, so every other member needs to run before it.
 */
using UnityEngine;

public class GameUI_Ctrl_ChooseTag : MonoBehaviour {
    public UISprite tag;

    public QuType quailty;

    public bool BeChoose
    {
        get 
        {
            return tag.enabled;
        }
    }

    public void AddTag()
    {
        tag.enabled = true;
    }

    public void RemoveTag()
    {
        tag.enabled = false;
    }

    public void CheckTag()
    {
        if (BeChoose)
            RemoveTag();
        else
            AddTag();
    }

    public void Clear()
    {
        tag = null;
    }
}
