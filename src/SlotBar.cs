/*
 * Animated slot lever. A press resets Ptr and shows one AnimeStr frame per Update, and a release
 * plays the AnimeStr2 frames. Only when the release animation ends is Manager.Spin called. LEDoff
 * and LEDon lock and unlock the lever by disabling its collider, setting isLock and swapping the
 * LED sprite.
 */
using UnityEngine;

public class SlotBar : MonoBehaviour {

    public enum BarState
    {
        None,
        ActionDown,
        ActionUp
    }

    public HxSlotMachine Manager;

    public BarState NowState;

    public UISprite Bar;
    public int Ptr;

    public string[] AnimeStr = new string[6];
    public string[] AnimeStr2 = new string[3];
    public UISprite LED;

    public bool isLock;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Advances one animation frame per rendered frame while an action is running.
        switch(NowState)
        {
            case BarState.None:
                break;

            case BarState.ActionDown:
                BarDown();
                break;

            case BarState.ActionUp:
                BarUp();
                break;

        }
	}

    public void BarDown()
    {
        // Finishing the pull-down only returns to None; spinning waits for the release animation.
        if(Ptr>=AnimeStr.Length)
        {
            Debug.Log("Ptr>AnimeStr.Length");
            SetState(BarState.None);
        }
        else
        {
            ChangeBar(AnimeStr[Ptr]);
            Ptr++;
        }
    }

    public void BarUp()
    {
        // After the last release frame the state returns to None before Spin is called.
        if(Ptr>=AnimeStr2.Length)
        {
            SetState(BarState.None);
            BarActionOver();
        }
        else
        {
            ChangeBar(AnimeStr2[Ptr]);
            Ptr++;
        }
    }

    public void BarActionOver()
    {
        Manager.Spin();
    }


    void ChangeBar(string spriteName)
    {
        Bar.spriteName = spriteName;
        Bar.MakePixelPerfect();
    }

    public void LEDoff()
    {
        // Disabling the collider stops further input, and isLock also makes OnPress ignore calls.
        this.collider.enabled = false;
        isLock = true;
        LED.spriteName = "LED_Off";

    }

    public void LEDon()
    {

        this.collider.enabled = true;
        isLock = false;
        LED.spriteName = "LED_On";
    }

    public void OnPress(bool Pressed)
    {
        if(isLock==true)
        {
            return;
        }

        if (Pressed)
        {
            // Ptr restarts at 0 on both press and release, so a release mid-pull starts the up
            // animation from its first frame.
            Ptr = 0;
            SetState(BarState.ActionDown);
        }
        else
        {
            Ptr = 0;
            SetState(BarState.ActionUp);
        }
    }

    public void SetState(BarState state)
    {
        NowState = state;
    }
}
