/*
 * End-of-battle panel. Ready subscribes to ServerBattle's battle-end callback, whose handler calls
 * Open. Open resets the battle speed, queues ShowOver and OK on an Echo that Update reads each
 * frame, and replays all its tweens. OK then calls LoadFightGomeBackScene. Pressing 7 opens the
 * panel directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class RocketTeamFly : HxSingleMono<RocketTeamFly>
{
    public GameObject TRoot;
    public TweenScale[] ScaleTweener;
    public TweenPosition[] PositionTweener;
    public TweenAlpha[] AlphaTweener;
    public Echo EchoSystem = new Echo(Echo.THREAD.Single);
    bool Lock = true;

    void Update()
    {
        EchoSystem.Read();
        // For Debug..You can ignore this..
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            Open();
        }


    }

    void HandleserverBattleEndCallBack(List<GameDropCtrl> drop, int gold, int exp, int level, string nowFieldId, int star, bool isNew, List<DropCtrl> drops)
    {
        // Removing the handler before Open limits it to one run for each Ready call.
        ServerBattle.Instance.serverBattleEndCallBack -= HandleserverBattleEndCallBack;
        Open();
    }

    public void Ready()
    {
        ServerBattle.Instance.serverBattleEndCallBack += HandleserverBattleEndCallBack;
    }

    public void Open()
    {
        // Clear sets LV to 0, so TimerScaler.Update then holds timeScale at BaseScale, which is 1
        // unless Stop set it to 0.
        HxSingleMono<TimerScaler>.Ins.Clear();
        // Each Open adds a new ShowOver and OK pair to the Echo.
        EchoSystem.Add(ShowOver, 2);
        EchoSystem.Add(OK, 1.5f);
        TRoot.SetActive(true);
        for (int i = 0; i < ScaleTweener.Length; i++)
        {
            // Resetting before Play makes each Open replay the tween from its start.
            ScaleTweener[i].Reset();
            ScaleTweener[i].Play(true);
        }
        for (int i = 0; i < PositionTweener.Length; i++)
        {
            PositionTweener[i].Reset();
            PositionTweener[i].Play(true);
        }
        for (int i = 0; i < AlphaTweener.Length; i++)
        {
            AlphaTweener[i].Reset();
            AlphaTweener[i].Play(true);
        }
    }

    public void Close()
    {
        TRoot.SetActive(false);
    }

    public void ShowOver()
    {
        Lock = false;
    }

    void OK()
    {
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
    }
}
