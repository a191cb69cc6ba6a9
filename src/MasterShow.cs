using UnityEngine;

/// <summary>
/// The intro show before a battle: the master's portrait slides in, stays for ShowTime seconds and
/// closes, then OverCall is raised.
/// </summary>
public class MasterShow : HxSingleMono<MasterShow>
{
	public float ShowTime = 2f;
	public Evn OverCall = new Evn();
	public Echo EchoSystem = new Echo(Echo.THREAD.Single);

	void Update()
	{
		EchoSystem.Read();
	}

	public void ShowReady()
	{
		HxSingleMono<PlayerImage>.Ins.Open();
		EchoSystem.Add(ShowOver, ShowTime);
	}

	void ShowOver()
	{
		HxSingleMono<PlayerImage>.Ins.Close();
		OverCall.Go();
	}
}
