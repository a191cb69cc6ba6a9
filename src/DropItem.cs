/*
 * One drop slot in the victory panel. GameWin.ShowItems fills these fields after creating the
 * slot, and OnDestroy clears the references again.
 */
using UnityEngine;

public class DropItem : MonoBehaviour {

    public UITexture iconTex;
    public UISprite qualitySprite;
    public UILabel countLabel;
    public UILabel nameLabel;

    public DropCtrl dropCtrl;
    public GameUI_Ctrl_Icon iconCtrl;
    public int index;

    void OnDestroy()
    {
        iconTex = null;
        qualitySprite = null;
        dropCtrl = null;
        iconCtrl = null;
    }

    void ShowDetail() {

    }

    public void Show() {
        
    }
}
