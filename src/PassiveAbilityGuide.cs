using UnityEngine;

/// <summary>
/// The passive-ability part of the tutorial battle: it holds and resumes the battle's flow.
/// </summary>
public class PassiveAbilityGuide : HxSingleMono<PassiveAbilityGuide>
{
	public void Pause()
	{
		HxSingleMono<PVEGuide>.Ins.Pause();
	}

	public void Continue()
	{
		HxSingleMono<PVEGuide>.Ins.Continue();
	}
}
