/*
 * Level-up popup played in stages. InitData shows the new level and niaoObj. AfterNiaoAppear, when
 * invoked, shows the light and text and plays the info tween. That tween's finish fills in the
 * features unlocked at toLevel and slides them in, and their finish slides in the confirm button.
 * Close raises leveUpPanelCloseOkCallback, which GameWin subscribes to, before destroying the
 * panel.
 */
using UnityEngine;

public class LevelUpManager : MonoBehaviour
{

    public UILabel nowLevelLabel;
    public UITexture[] iconTexs;
    public UILabel[] nameLabels;
    public TweenPosition infoTwnPos;
    public TweenPosition newOpenTwnPos;
    public TweenPosition confirmTwnPos;
    public GameObject lightBgObj;
    public GameObject upgradeFontObj;
    public GameObject niaoObj;

    private int toLevel;

    public delegate void LeveUpPanelCloseOkCallback();

    public event LeveUpPanelCloseOkCallback leveUpPanelCloseOkCallback;

    void OnDestroy()
    {
        for (int i = 0; i < iconTexs.Length; i++)
        {
            iconTexs[i] = null;
        }
        infoTwnPos = null;
        newOpenTwnPos = null;
        confirmTwnPos = null;
        lightBgObj = null;
        upgradeFontObj = null;
        niaoObj = null;
    }

	public void InitData(int toLevel)
    {
        Debug.Log("InitData");

        nowLevelLabel.text = toLevel.ToString();

        this.toLevel = toLevel;

        niaoObj.SetActive(true);
        lightBgObj.SetActive(false);
        upgradeFontObj.SetActive(false);
    }

    public void AfterNiaoAppear()
    {
        lightBgObj.SetActive(true);
        upgradeFontObj.SetActive(true);

        infoTwnPos.enabled = true;
        infoTwnPos.onFinished += AfterLevelInfoAppear;
        infoTwnPos.Play(true);
    }

    public void AfterLevelInfoAppear(UITweener tweener)
    {
        tweener.onFinished -= AfterLevelInfoAppear;

        // nameLabels needs at least as many entries as iconTexs. Slots beyond the list, or all
        // slots when it is null, are hidden. List entries beyond the slot count are ignored.
        System.Collections.Generic.List<LevelOpenFunCtrl> levelOpenList = ClientLevelUpData.Instance.GetLevelUpOpenFun(toLevel);
        for (int i = 0; i < iconTexs.Length; i++)
        {
            if (levelOpenList != null && i < levelOpenList.Count)
            {
                iconTexs[i].gameObject.SetActive(true);
                nameLabels[i].gameObject.SetActive(true);
                iconTexs[i].mainTexture = HxSingleton<HxIO>.Ins.LoadFunIcon(levelOpenList[i].functionIcon);
                // Resizes the texture to the native size of the icon it just loaded.
                iconTexs[i].MakePixelPerfect();
                nameLabels[i].text = levelOpenList[i].functionName;
            }
            else
            {
                iconTexs[i].gameObject.SetActive(false);
                nameLabels[i].gameObject.SetActive(false);
            }
        }

        newOpenTwnPos.enabled = true;
        newOpenTwnPos.Play(true);
        newOpenTwnPos.onFinished += AfterNewOpenAppear;
    }

    public void AfterNewOpenAppear(UITweener tweener)
    {
        tweener.onFinished -= AfterNewOpenAppear;
        confirmTwnPos.enabled = true;
        confirmTwnPos.Play(true);
    }

    public void Close()
    {
        if (leveUpPanelCloseOkCallback != null)
        {
            // The callback runs before Destroy. GameWin's handler starts its coroutine on GameWin,
            // so destroying this panel does not stop it.
            leveUpPanelCloseOkCallback();
        }
        Destroy(gameObject);
        Resources.UnloadUnusedAssets();
    }

    public void CloseUI()
    {
        // Destroys the panel without raising the callback, so a subscriber waiting for the close
        // is never resumed.
        Destroy(gameObject);
    }
}
