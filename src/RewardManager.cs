/*
 * Battle result controller. Open stops the BGM, shows the win or lose panel with its clip, and
 * sets Show. On a win it hands off to GameWin for the elite or normal flow. One second after Show,
 * Update sets OK, and from then on releasing a press disables Box and loads the scene through
 * PELTERIA_SceneManager.
 */
using System;
using UnityEngine;

public class RewardManager : HxSingleMono<RewardManager>
{
    public GameObject Win;
	public GameWin WIN;
    public GameObject Lose;
    public GameObject Info;
	public BoxCollider Box;
    public bool Show = false;
    public bool OK = false;
    public AudioClip[] Clips;
    public AudioSource Source;

    public Ticker Timer = new Ticker();

    // Use this for initialization
    void Start()
    {
        
    }

    public void ShowTable()
    { 
        
    }

    void Update()
    {
        if (Show && Timer.Count(1.0f))
        {
            OK = true;
            Show = true;
        }
    }

    public void OnPress(bool Pressed)
    {
        if (!OK)
        {
            // Presses are ignored until Update has set OK.
            return;
        }

        if (Pressed)
        {

        }
        else
        {
            Box.enabled = false;
            Change();
        }       
    }

    public void Open()
    {
        BGM.Ins.Stop();
        CheckResult();
        Show = true;
    }

    public void CheckResult()
    {
        if (Stage.Ins.Result)
        {
            Source.clip = Clips[0];
            Source.Play();

            Win.SetActive(true);



			// "Battle_Elite" is the name SceneManager maps SCENE.Elite to.
			if (SceneManager.Ins.NowScene.Equals("Battle_Elite"))
			{
				WIN.EliteReadyShow();
			}
			else
			{
				WIN.ReadyShow();
			}
			// Box stays off on a win until GameWin's ShowProgressBar turns it back on.
			Box.enabled = false;
        }
        else
        {
            Source.clip = Clips[1];
            Source.Play();
            
            Lose.SetActive(true);
            // A loss enables Box at once, so leaving needs only the one-second delay.
            HxSingleMono<RewardManager>.Ins.Box.enabled = true;
        }
        this.Info.SetActive(true);
    }

    public void Change()
    {
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
    }

    // 通关音乐
    public void PlayerWinSound()
    {
        Source.clip = Clips[0];
        Source.Play();
    }
}
