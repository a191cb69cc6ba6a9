/*
 * Shows or locks a function button according to the player's level. It reads the GameUIType from a
 * GameUI_Ctrl_ButtonUIType on the same object, looks up that function's open level, and then
 * enables or disables the icon, label, collider and background to match. Awake, OnEnable and Start
 * each repeat this lookup and check. When Awake finds the function still locked, it subscribes
 * LevelUpCallBack to both player-level events. LevelUpCallBack unsubscribes once the level is high
 * enough, and OnDestroy unsubscribes in every other case.
 */
using UnityEngine;

public class GameUI_Ctrl_BtnOpenState : MonoBehaviour {

    /// <summary>
    /// Stays 0 when no GameUI_Ctrl_ButtonUIType is attached, so InitIcon then shows the icon for
    /// any player level of 0 or more.
    /// </summary>
    private int openLevel;

    public UILabel openLabel;
    public UISprite icon;
    public UITexture iconTexture;

    public BoxCollider collide;
    public UISprite bg;

    /// <summary>
    /// When true, no function icon texture is loaded, and a locked button shows openLabel with its
    /// unlock text. When false, the label stays hidden while locked.
    /// </summary>
    public bool beButton = false;

	// Use this for initialization
	void Start () {
        GameUI_Ctrl_ButtonUIType button = this.gameObject.GetComponent<GameUI_Ctrl_ButtonUIType>();
        if (button != null)
        {
            GameUIType uiType = button.uiType;
            openLevel = ClientLevelUpData.Instance.GetOpenLevel(uiType);

            // If the icon name is null, or no texture is assigned, the current texture stays as it
            // is.
            if (!beButton)
            {
                string iconName = ClientLevelUpData.Instance.GetFunIcon(uiType);
                if (iconTexture != null && iconName != null)
                {
                    iconTexture.mainTexture = HxSingleton<HxIO>.Ins.LoadFunIcon(iconName);
                }
            }
        }
        InitIcon();
	}

    void OnEnable()
    {
        // Unity calls OnEnable after Awake and again on every re-activation, so the open state is
        // checked again each time the object becomes active.
        GameUI_Ctrl_ButtonUIType button = this.gameObject.GetComponent<GameUI_Ctrl_ButtonUIType>();
        if (button != null)
        {
            GameUIType uiType = button.uiType;
            openLevel = ClientLevelUpData.Instance.GetOpenLevel(uiType);

            if (!beButton)
            {
                string iconName = ClientLevelUpData.Instance.GetFunIcon(uiType);
                if (iconTexture != null && iconName != null)
                {
                    iconTexture.mainTexture = HxSingleton<HxIO>.Ins.LoadFunIcon(iconName);
                }
            }
        }
        InitIcon();
    }

    void Awake()
    {
        GameUI_Ctrl_ButtonUIType button = this.gameObject.GetComponent<GameUI_Ctrl_ButtonUIType>();
        if (button != null)
        {
            GameUIType uiType = button.uiType;
            openLevel = ClientLevelUpData.Instance.GetOpenLevel(uiType);

            if (!beButton)
            {
                string iconName = ClientLevelUpData.Instance.GetFunIcon(uiType);
                if (iconTexture != null && iconName != null)
                {
                    iconTexture.mainTexture = HxSingleton<HxIO>.Ins.LoadFunIcon(iconName);
                }
            }
        }

        // The level events are only subscribed here, once per object. A button that is already
        // open at Awake never listens for level changes.
        if (InitIcon())
        {

        }
        else
        {
            ServerPlayer.Instance.serverUpdatePlayerLevelCallBack += new ServerPlayer.ServerUpdatePlayerLevelCallBack(LevelUpCallBack);
            
            ServerPlayer.Instance.serverUpdatePlayerLevelForResetCallBack += new ServerPlayer.ServerUpdatePlayerLevelForResetCallBack(LevelUpCallBack);
        }
    }

    /// <summary>
    /// Both the normal and the reset level events route here; both subscriptions are removed once
    /// the icon opens, or when it is destroyed.
    /// </summary>
    private void LevelUpCallBack(int level)
    {
        // Example: with openLevel 10, an event with level 9 does nothing and keeps listening,
        // while level 10 or higher reveals the icon.
        if (level >= openLevel)
        {
            ServerPlayer.Instance.serverUpdatePlayerLevelCallBack -= new ServerPlayer.ServerUpdatePlayerLevelCallBack(LevelUpCallBack);
            ServerPlayer.Instance.serverUpdatePlayerLevelForResetCallBack -= new ServerPlayer.ServerUpdatePlayerLevelForResetCallBack(LevelUpCallBack);
            IconAppear();
        }
    }

    void OnDestroy()
    {
        // Removing a handler that was never added has no effect, so this also works when Awake
        // found the button already open.
        ServerPlayer.Instance.serverUpdatePlayerLevelCallBack -= new ServerPlayer.ServerUpdatePlayerLevelCallBack(LevelUpCallBack);
        ServerPlayer.Instance.serverUpdatePlayerLevelForResetCallBack -= new ServerPlayer.ServerUpdatePlayerLevelForResetCallBack(LevelUpCallBack);
    }

    /// <summary>
    /// Returns whether the function is open. A player level equal to openLevel counts as open.
    /// </summary>
    private bool InitIcon()
    {
        if (openLevel <= GamePlayer.Instance.data.playerLevel)
        {
            IconAppear();
            return true;
        }
        else
        {
            IconHide();
            return false;
        }
    }
    
    private void IconAppear()
    {
        if (iconTexture != null)
        {
            iconTexture.enabled = true;
        }
        if (icon != null)
        {
            icon.enabled = true;
        }

        if (openLabel != null)
        {
            openLabel.enabled = false;
        }

        if (collide != null)
        {
            collide.enabled = true;
        }

        if (bg != null)
        {
            bg.enabled = true;
        }
    }

    private void IconHide()
    {
        if (iconTexture != null)
        {
            iconTexture.enabled = false;
        }
        if (icon != null)
        {
            icon.enabled = false;
        }

        if (openLabel != null)
        {
            openLabel.enabled = false;
        }

        // The label only becomes visible for button entries. An openLevel of 999 gets a fixed text
        // in place of a level number.
        if (beButton && openLabel != null)
        {
            openLabel.enabled = true;
            // Any other level is shown as the number followed by the LANG_96 language string. For
            // example, openLevel 15 shows "15" followed by that string.
            if (openLevel == 999)
                openLabel.text = "敬请期待";
            else
                openLabel.text = openLevel.ToString() + ClientLanguageData.Instance.GetLanguage(GameLanguage.LANG_96);
        }
        
        if (collide != null)
        {
            collide.enabled = false;
        }
        if (bg != null)
        {
            bg.enabled = false;
        }
    }
}
