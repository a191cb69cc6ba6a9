/*
 * Puts a button in one of three states: active shows it with its collider on and the hide object
 * off, inactive keeps it visible but unclickable with the hide object shown, and hide turns off
 * the whole game object.
 */
using UnityEngine;

public class GameUI_Ctrl_BtnControl : MonoBehaviour {

    public UISprite sprite;
    public BoxCollider collider;

    public BtnState state;
    public string activeName;
    public string inactiveName;
    public GameObject hide;

    public void ChangeState(BtnState state)
    {
        switch (state)
        {
            case BtnState.active:
                gameObject.SetActive(true);
                collider.enabled = true;
                hide.SetActive(false);
                break;
            case BtnState.inactive:
                gameObject.SetActive(true); 
                collider.enabled = false;
                hide.SetActive(true);
                break;
            // Hide only deactivates the object and leaves the collider and the hide object as they
            // were.
            case BtnState.hide:
                this.gameObject.SetActive(false);
                break;
        }
    }

}
