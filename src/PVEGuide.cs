using UnityEngine;

/// <summary>
/// The tutorial battle of the Guide scene: PVEGame's flow, whose next step waits while a guide has
/// paused it. The first round opens with YoYo's tutorial, each later round with GuideSystem's next
/// guide; both start while the round's cards are unlocked and before its actions.
/// </summary>
public class PVEGuide : PVEGame
{
	bool Paused;
	bool Waiting;
	bool YoYoStarted;

	/// <summary>
	/// The guidance a new role was given (T1001, go to the tutorial battle) is done once the battle is
	/// entered; from here the tutorial quest alone brings a player back until the battle is won.
	/// </summary>
	void Awake()
	{
		PELTERIA_Helper.SaveNoobGuidanceName(GamePlayer.Instance.data.playerName, string.Empty);
	}

	protected override void BattleReady()
	{
		base.BattleReady();
		if (!YoYoStarted)
		{
			YoYoStarted = true;
			HxSingleMono<YoYo>.Ins.NextTutorial();
		}
		else
		{
			HxSingleMono<GuideSystem>.Ins.Next();
		}
	}

	public override void NextStep()
	{
		if (Paused)
		{
			Waiting = true;
			return;
		}
		base.NextStep();
	}

	public void Pause()
	{
		Paused = true;
	}

	/// <summary>
	/// Runs the step that came while paused.
	/// </summary>
	public void Continue()
	{
		Paused = false;
		if (Waiting)
		{
			Waiting = false;
			base.NextStep();
		}
	}
}
