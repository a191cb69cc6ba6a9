/*
 * Base component for a skill's on-screen presentation. skDt.Online binds it through Online, and a
 * subclass Run queues each cmd's Go into the Probe, then steps it with Next. When the Probe's Go
 * returns false, Next fires WhenOverCall. Update reads the Echo every frame, and because of
 * ExecuteInEditMode it also does so in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class sk : MonoBehaviour
{
	public enum TYPE
	{
		ABILITY = 0,
		ATTACK  = 1,
	}


	public sk.TYPE		type			= TYPE.ABILITY;	//攻击 or 技能。

	public skDt CurrentDt = null;

	private Monster mon;
	public Monster CurrentMon
	{
		get { return mon; }
		set { mon = value; }
	}

	public cmd[]		cmds			= null;
	
	public string        SkName          = string.Empty;
	
	
	
	public float         OnTriggerDelay  = 0.5f;

	public Echo         EchoSystem      = new Echo(Echo.THREAD.Single);
	public Probe		ProbSystem		= new Probe();
	public Evn			WhenOverCall	= new Evn();

	void Start()
	{
        SkName = this.gameObject.name;
	}



	void Update()
	{
		EchoSystem.Read();
	}

	public virtual void Online(skDt dt)
	{
		CurrentDt	= dt;
		// The skDt's caster must be set before this call, because Online reads SKCaster before it
		// does anything else.
		CurrentMon = dt.SKCaster.SHELL;

		for (int i = 0; i < cmds.Length; i++)
		{
			cmds[i].CurrentSk	= this;
		}
	}


	public void  Next()
	{
		if (ProbSystem.Go())
		{
			return;
		}
		else
		{
			print("Final Prob");
			WhenOverCall.Go();
		}

	}



	public void CmdReady()
	{
		//If No cmds
		if (cmds.Length == 0)
		{
			print("No cmds,PresentOver");
			PresentOver();
		}


		for (int i = 0; i < cmds.Length; i++)
		{
			ProbSystem.Add(new Probe.Msg(cmds[i].Go));
		}

	}

    ////////////////////CUSTOM//////////////////////////////
	public virtual void Run()
	{
		
	}


	public virtual void LaunchTrigger()
	{

	}

	public virtual void OnTrigger()
	{
       
	}

	public virtual void PresentOver()
	{
		CurrentDt.Finish();
	}

	public void Delete()
	{
		GameObject.Destroy(this.gameObject);
	}
}
