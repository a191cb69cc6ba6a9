/*
 * Shows and hides the battle options panel, stopping the TimerScaler while it is open and
 * recovering it on Close.
 */
using UnityEngine;


public class BattleOpion : HxSingleMono<BattleOpion> {

    public GameObject TRoot;

    public int TimeScale = 1;
	
    public void Update () {

	}
	
	public void Open() {
	    TRoot.SetActive(true);
	    HxSingleMono<TimerScaler>.Ins.Stop();

	}
	
	public void Close() {
	    TRoot.SetActive(false);
        HxSingleMono<TimerScaler>.Ins.Recovery();
	}

	/// <summary>
	/// Quit leaves without Close, so it resets the TimerScaler with Normal before returning to the
	/// lobby and loading the return scene.
	/// </summary>
	public void Quit() {
        HxSingleton<FightResultManager>.Ins.ifNeedShowFightResult = false;
        HxSingleMono<TimerScaler>.Ins.Normal();
        if (GameUI_MainManager.uiManager != null)
        {
            GameUI_MainManager.uiManager.AppearLobby();            
        }
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
	}
	
}
