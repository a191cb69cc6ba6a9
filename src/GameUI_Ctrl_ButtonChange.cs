/*
 * Swaps one sprite between the two configured names: Nor() uses nor and Hide() uses hide.
 */
using UnityEngine;

public class GameUI_Ctrl_ButtonChange : MonoBehaviour {

    public UISprite button;
    public string nor;
    public string hide;
    public void Nor()
    {
        button.spriteName = nor;
    }
    public void Hide()
    {
        button.spriteName = hide;
    }
}
