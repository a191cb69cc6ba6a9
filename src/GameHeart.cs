/*
 * Once Heart runs, sends heart/beat at once and then each time heartTime seconds have passed (30
 * unless changed), handing the server's pay notices to subscribers.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameHeart : MonoBehaviour
{
	public delegate void PayNotifyCallBack(List<PayNotify> pays);

	public static GameHeart ins;

	public bool beginHeart;

	private float heartTime = 30f;

	private float nowTime;

	public event PayNotifyCallBack payNotifyCallBack;

	private void Awake()
	{
		ins = this;
	}

	public void Heart()
	{
		beginHeart = true;
		Beat();
	}

	public void ChangeHeartTime(float time)
	{
		heartTime = time;
	}

	private void Update()
	{
		if (!beginHeart)
		{
			return;
		}
		nowTime += Time.deltaTime;
		if (nowTime >= heartTime)
		{
			// Any overshoot is dropped: with heartTime 30, reaching 30.02 restarts the count at 0,
			// not at 0.02.
			nowTime = 0f;
			Beat();
		}
	}

	private void Beat()
	{
		ServerHelper.Instance.SendLogic("heart/beat", null, HeartHandler);
	}

	private void HeartHandler(Response res)
	{
		List<PayNotify> pays = JsonUtil.DeserializeObject<List<PayNotify>>(res.value);
		if (payNotifyCallBack != null)
		{
			payNotifyCallBack(pays);
		}
	}
}
