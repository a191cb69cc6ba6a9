using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameHeart : MonoBehaviour
{
	public delegate void PayNotifyCallBack(List<PayNotify> pays);

	public static GameHeart ins;

	public bool beginHeart;

	private float heartTime = 30f;

	public event PayNotifyCallBack payNotifyCallBack;

	private void Awake()
	{
		ins = this;
	}

	public void Heart()
	{
		beginHeart = true;
		StartCoroutine(HeartLoop());
	}

	public void ChangeHeartTime(float time)
	{
		heartTime = time;
	}

	private IEnumerator HeartLoop()
	{
		while (beginHeart)
		{
			ServerHelper.Instance.SendLogic("heart/beat", null, HeartHandler);
			yield return new WaitForSeconds(heartTime);
		}
	}

	private void HeartHandler(Response res)
	{
		List<PayNotify> pays = JsonUtil.DeserializeObject<List<PayNotify>>(res.value);
		if (pays != null && pays.Count > 0 && payNotifyCallBack != null)
		{
			payNotifyCallBack(pays);
		}
	}
}
