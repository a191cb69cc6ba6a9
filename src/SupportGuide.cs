using UnityEngine;

/// <summary>
/// The support part of the tutorial battle: it holds and resumes the battle's flow.
/// </summary>
public class SupportGuide : HxSingleMono<SupportGuide>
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
