// Stand-in for the iTween plug-in's camera fade: an overlay object that keeps the fade amount (nothing
// is drawn); a fade reaches its amount after its time and then sends its oncomplete message.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutSine }

	static GameObject cameraFade;

	public float amount;
	float timeLeft = -1f;
	float target;
	string onComplete;
	GameObject onCompleteTarget;

	public static GameObject CameraFadeAdd(Texture2D texture)
	{
		if (cameraFade == null)
		{
			cameraFade = new GameObject("iTween Camera Fade");
			cameraFade.AddComponent<iTween>();
		}
		return cameraFade;
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void CameraFadeTo(float amount, float time)
	{
		CameraFadeTo(Hash("amount", amount, "time", time));
	}

	public static void CameraFadeTo(Hashtable args)
	{
		if (cameraFade == null)
		{
			return;
		}
		iTween fade = cameraFade.GetComponent<iTween>();
		fade.target = System.Convert.ToSingle(args["amount"]);
		fade.timeLeft = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
		fade.onComplete = args["oncomplete"] as string;
		fade.onCompleteTarget = args["oncompletetarget"] as GameObject;
	}

	void Update()
	{
		if (timeLeft < 0f)
		{
			return;
		}
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0f)
		{
			timeLeft = -1f;
			amount = target;
			if (onComplete != null && onCompleteTarget != null)
			{
				onCompleteTarget.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
