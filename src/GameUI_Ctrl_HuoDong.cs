/*
 * One activity tab that marks selection by swapping its background sprite and scaling to 1.2 on x
 * and y, and goes back to unit scale when deselected.
 */
using UnityEngine;

public class GameUI_Ctrl_HuoDong : MonoBehaviour
{
    public UISprite sprite_BG;
    public int index;
    private void OnDestroy()
    {
        sprite_BG = null;
    }

    public void OnChoose()
    {
        sprite_BG.spriteName = "BG_Choose";
        transform.localScale = new Vector3(1.2f, 1.2f, 1);
    }

    public void OnUnChoose()
    {
        sprite_BG.spriteName = "BG_NoChoose";
        transform.localScale = Vector3.one;
    }
}
