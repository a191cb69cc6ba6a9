using UnityEngine;

/// <summary>
/// One step of a skill's presentation (sk.cmds): after Delay it launches, triggers or ends the
/// skill, then moves the skill on to its next step.
/// </summary>
public class cmd : MonoBehaviour
{
	public enum TYPE
	{
		Launch,
		Trigger,
		Over,
	}

	public TYPE type;
	public float Delay;
	public sk CurrentSk;

	public void Go()
	{
		CurrentSk.EchoSystem.Add(Run, Delay);
	}

	void Run()
	{
		switch (type)
		{
			case TYPE.Launch:
				CurrentSk.LaunchTrigger();
				break;
			case TYPE.Trigger:
				CurrentSk.OnTrigger();
				break;
			case TYPE.Over:
				CurrentSk.PresentOver();
				break;
		}
		CurrentSk.Next();
	}
}
