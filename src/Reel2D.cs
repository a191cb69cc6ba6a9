/*
 * One scrolling reel of SlotChip objects. Its own Update is empty, so UpdateReel must be called
 * each frame from outside. While scrolling, the chip that falls out of the bottom is wrapped above
 * the last one and all chips move down at a speed eased toward Speed. Go sets how many wraps to
 * run, and the last three wraps write ResultChips into the reel. When the count reaches zero the
 * reel stops, chips are snapped back into line, and Manager.ActionOver is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class Reel2D : MonoBehaviour
{
    public enum ReelState
    {
        STOP,
        SCROLL,
    }

    public ReelState NowState;
   
    public HxSlotMachine Manager;

    /// <summary>
    /// Ordered bottom to top: index 0 is the next chip to wrap and the last index is the top.
    /// </summary>
    public List<SlotChip> Chips= new List<SlotChip>();

    public float Speed = 100;

    public Vector3 RePositionOffset = Vector3.one;

    /// <summary>
    /// Filled by SetResult; CountChips reads indices 0 to 2.
    /// </summary>
    public List<POWER> ResultChips;
    
    // Use this for initialization
    void Start()
    {
        RandomChips();
    }
    
    // Update is called once per frame
    void Update()
    {

    }

    public bool Action = false;
    public float V = 0;
    public float Result = 0;
    public int NowScrollCount;
    public int ScrollCount;

    #region Scroll Test
    public void UpdateReel()
    {
        // Wrapping runs before moving, so a chip already past the limit is moved to the top before
        // this frame's step.
        switch (NowState)
        {
            case ReelState.STOP:
            {

            }
                break;
        
            case ReelState.SCROLL:
            {
                ReScrollChip();
                ScrollChip();
            }
                break;
        }
    }


    public void ScrollChip()
    {
        // Eases the current speed toward Speed with a 0.2 s smoothing time. Example: at Result 100
        // and deltaTime 0.02 the chips move 2 units down this frame.
        this.Result = Mathf.SmoothDamp(this.Result,this.Speed,ref this.V,0.2f);
        
        float NowMove = (this.Result*Time.deltaTime);
        this.MoveChips(Vector3.down*NowMove);
    }

    public void MoveChips(Vector3 Delta)
    {
        for (int i = 0; i < Chips.Count; i++)
        {
            Chips[i].Move(Delta);
        }
    }

    public void ReScrollChip()
    {
        // Wraps at most one chip per call, once the bottom chip is more than 100 units below the
        // reel. The wrapped chip is placed 85 units above the current top chip and moved to the
        // end of the list.
        if(Chips[0].transform.position.y<this.transform.position.y-100)
        {
            SlotChip wrapped = Chips[0];

            // Connect
            wrapped.ConnectTo( Chips[Chips.Count-1]);

            Chips.RemoveAt(0);
            Chips.Add(wrapped);

            CountChips();
        }
    }

    public void GetRePosition()
    {
        // Measures how far the bottom chip is from the reel's own position.
        RePositionOffset = this.transform.position-Chips[0].transform.position;
    }

    public void RePosition()
    {
        // Zeroes x and z, so RePosition shifts chips only vertically.
        RePositionOffset.Scale(Vector3.up);
        for (int i = 0; i < Chips.Count; i++)
        {
            Chips[i].RePosition(RePositionOffset);
        }
    }
    #endregion

    #region CountTest

    public void CountChips()
    {
        // Each wrap uses up one count. At counts 3, 2 and 1, Chips[3] takes ResultChips[2], [1]
        // and [0], so at least four chips and three results are needed.
        ScrollCount--;
        if(ScrollCount<=3&&ScrollCount>0)
        {
            Chips[3].Change(ResultChips[ScrollCount-1]);
        }

        // On the last wrap the reel stops, resets speed, snaps into line and reports to the
        // manager, in that order.
        if(ScrollCount<=0)
        {
            Stop();
            SetState(ReelState.STOP);
            GetRePosition();
            RePosition();
            Manager.ActionOver();
        }
    }

    #endregion

    #region Tools

    public void RandomChips()
    {
        
        for (int i = 0; i < Chips.Count; i++)
        {
            Chips[i].RandomChange();
        }
    }

    public void ResetChips()
    {
        for (int i = 0; i < Chips.Count; i++)
        {
            Chips[i].Stop();
        }
    }
    #endregion

    #region Action Command

    public void SetState(ReelState state)
    {
        NowState = state;
    }

    public void Stop()
    {
        // Clearing ScrollCount and Result means the next Go starts from rest.
        ScrollCount = 0;
        Result = 0;
    }
    
    public void Go(int Count)
    {
        // Init Tools
        ResetChips();

        // Action Start
        ScrollCount = Count;
        SetState(ReelState.SCROLL);
        Result = 0;
    }

    #endregion

    public void SetResult(List<int> symbols)
    {
        // Converts each int to a POWER value, replacing the previous results.
        ResultChips.Clear();
        for (int i = 0; i < symbols.Count; i++)
        {
            ResultChips.Add((POWER)symbols[i]);
        }
    }

}
