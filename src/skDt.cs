/*
 * Holds the per-use state of one skill: caster, targets, effect list, cooldown and completion
 * events. Online resets the growth value and binds an sk view. Run arms the cooldown and runs each
 * effect. It then either hands off to the sk's presentation or, with presentation off, applies the
 * pending effects TriggerCount times and finishes at once. Finish fires the skill-over event
 * before the general one.
 */
using UnityEngine;
using System.Collections.Generic;

public class skDt {
    public Ghost      SKCaster        = null;	
  
	public sk			CurrentSK		= null;
	public int          CD              = 0;
    public GameSkillCtrl                SC              = null;
	
	public Ghost      PrimaryTarget   = null;

	public bool         Break           = false;
	
	public string		SkName			= string.Empty;
	public string       IDStr           = string.Empty;
	
	public QuType       Quality         = QuType.BAI;
	
	public int          TriggerCount    = 1;
	
	public float        RoundGrowth     = 1;

	public List<Fc>   FC              = new List<Fc>();
	public List<Ghost>  SecondryTarget  = new List<Ghost>();
	public List<Ghost>  ThirdlyTarget   = new List<Ghost>();

	public List<bool>   IsMissing       = new List<bool>();

	public List<ETag>   etag            = new List<ETag>();
    
    
	public bool         IfPresent       = true;
	public Evn					   WhenOverCall= new Evn();
	public Evn					   WhenSkillOverCall= new Evn();

	public void  Online(sk current)
	{
		ResetValue();	
		
		CurrentSK = current;
        
            
        CurrentSK.Online(this);
        
		for (int i = 0; i < FC.Count; i++)
		{
			FC[i].LogicSKDT = this;	
		}
	}
	
	public void ResetValue()
	{
		RoundGrowth     = 1f;
	}


	public void Run()
	{
        
		StartCoolDown();
		Break = false;

		for (int i = 0; i < FC.Count; i++)
		{
			// An effect that sets Break stops every later effect in the list; their pending
			// effects from an earlier use are cleared all the same.
            FC[i].ExpectEffect.Clear();
			if (Break == false)
			{
                FC[i].Go();
			}
		}


		// A missing or dead primary target skips both presentation and effect delivery, and the
		// use simply finishes.
		if (PrimaryTarget != null && PrimaryTarget.Alive)
		{
			if(IfPresent)
			{
				if (CurrentSK != null)
				{
					CurrentSK.Run();	
				}
			}			
			else
			{
				// With TriggerCount 3, every pending effect of every Fc is inserted three times.
				for (int i = 0; i < TriggerCount; i++)
				{
					OnTrigger(); 
				}
				Finish();
			}
		}
		else
		{
			Finish();
		}
       

	}
	
	
	public void PresentOff()
	{
		IfPresent	= false;	
	}
	public void PresentOn()
	{
		IfPresent	= true;	
	}
	
	
    
    
    public void StartCoolDown()
    {
        // Without a skill control, as with the basic attack from LoadAttackDt, CD keeps its
        // current value.
        if (SC != null)
        {
            CD              = SC.cooldown;                            
        }
         
    }

	public void OnTrigger()
	{
        for (int i = 0; i < FC.Count; i++)
        {
            Fc fc = FC[i];
            
            for (int j = 0; j < fc.ExpectEffect.Count; j++)
            {
                Eff eff =  fc.ExpectEffect[j];
                // Each effect goes to whichever target it names, which is not necessarily the
                // primary target.
                eff.to.InsertEff(eff);
            }
        }
	}
	
	public void  SaveTag(ETag tag)
	{
		etag.Add(tag);
		
	}
	
	public void Finish()
	{     
        // Saved tags last only until the use finishes.
        etag.Clear();
		WhenSkillOverCall.Go();
		WhenOverCall.Go();
	}

	public void Delete()
	{
		CurrentSK.Delete();
	}
}
