/*
 * Runs each request as a coroutine on one lazily made GameObject that survives scene loads.
 * Request sends the body as UTF-8 with NetBase.headers and parses the reply as a Response. It
 * calls the handler only when there is no transport error and the game error is success; otherwise
 * it logs the URL and drops the reply. GetSessionId writes the session id into those shared
 * headers, so requests started after its answer carry it.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;

public class ServerHelper : MonoBehaviour
{
	private static ServerHelper instance;

	public static ServerHelper Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("ServerHelper");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<ServerHelper>();
			}
			return instance;
		}
	}

	public void GetServerList(Action<Response> handler)
	{
		StartCoroutine(Request(NetBase.FirstUrl + "/webservice/serverList", null, handler));
	}

	public void GetSessionId(Action<Response> handler)
	{
		StartCoroutine(Request(NetBase.FirstUrl + "/webservice/session", "{\"deviceId\":\"" + InitData.Instance.deviceId + "\"}", delegate(Response res)
		{
			NetBase.headers["sessionId"] = res.value;
			handler(res);
		}));
	}

	public void CheckConfigInfo(Action<Response> handler)
	{
		StartCoroutine(Request(NetBase.FirstUrl + "/webservice/configInfo", null, handler));
	}

	public void SendLogic(string action, object body, Action<Response> handler)
	{
		StartCoroutine(Request(NetBase.LogicUrl + "/" + action, JsonUtil.SerializeObject(body), handler));
	}

	private IEnumerator Request(string url, string body, Action<Response> handler)
	{
		// A null body makes WWW send a GET, and any body makes it a POST.
		using (WWW w = new WWW(url, (body == null) ? null : Encoding.UTF8.GetBytes(body), NetBase.headers))
		{
			yield return w;
			if (w.error != null)
			{
				Debug.Log(url + ": " + w.error);
				yield break;
			}
			Response res = JsonUtil.DeserializeObject<Response>(w.text);
			if ((GameErrorType)res.error != GameErrorType.success)
			{
				Debug.Log(url + ": error " + res.error + " " + res.msg);
				yield break;
			}
			handler(res);
		}
	}
}
