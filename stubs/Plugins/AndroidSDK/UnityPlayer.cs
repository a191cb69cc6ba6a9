// Stand-in for the Android side of the platform SDK (com.unity3d.player.UnityPlayer and its current
// activity). Init and login answer with a test account; billing answers unpaid. Only a test's own call
// (ConfirmPay) makes an order paid: it reports the order to the pay-callback URL the game passed.
// Answers reach Unity as UnitySendMessage does: on the next frame (a new engine starts with none).
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using UnityEngine;

public class UnityPlayer : MonoBehaviour
{
	public static UnityActivity currentActivity = new UnityActivity();

	static readonly Queue<string[]> messages = new Queue<string[]>();

	public static void UnitySendMessage(string objName, string method, string arg)
	{
		if (FindObjectOfType(typeof(UnityPlayer)) == null)
		{
			GameObject go = new GameObject("UnityPlayer");
			DontDestroyOnLoad(go);
			go.AddComponent<UnityPlayer>();
			messages.Clear();
		}
		messages.Enqueue(new[] { objName, method, arg });
	}

	void Update()
	{
		for (int n = messages.Count; n > 0; n--)
		{
			string[] m = messages.Dequeue();
			GameObject target = GameObject.Find(m[0]);
			if (target != null) target.SendMessage(m[1], m[2]);
		}
	}
}

public class UnityActivity
{
	public const string TestUser = "test-account";

	public string receiver;
	public string pendingOrder;
	public string pendingUrl;

	void Send(string json)
	{
		Debug.Log("[android sdk] " + json);
		UnityPlayer.UnitySendMessage(receiver, "SDKCallBack", json);
	}

	public void Init(string receiveObjName)
	{
		receiver = receiveObjName;
		Send("{\"msgType\":\"0\",\"errorMessage\":\"1\"}");
	}

	public void ShowLogin()
	{
		Send("{\"msgType\":\"1\",\"errorMessage\":\"1\",\"userId\":\"" + TestUser + "\",\"sessionOrToken\":\"" + TestUser + "-token\"}");
	}

	public void ReLogin() { ShowLogin(); }

	public void CheckLogin(string userId, string token, string email) { ShowLogin(); }

	public void Logout() { Send("{\"msgType\":\"2\",\"errorMessage\":\"1\"}"); }

	public void Pay(string objectArray, string userId, string url, string serverId, string appStoreId)
	{
		pendingOrder = objectArray;
		pendingUrl = url;
		Send("{\"msgType\":\"3\",\"payResultCode\":\"unpaid\",\"amount\":\"0|" + objectArray + "\"}");
	}

	public void UnityCallShareFacebook(string title, string content, byte[] images)
	{
		UnityPlayer.UnitySendMessage(receiver, "ShareCallback", "true");
	}

	/// <summary>A test's own call: the store reports the pending order as paid for the product.</summary>
	public string ConfirmPay(string product)
	{
		using (HttpClient client = new HttpClient())
		{
			string body = "{\"order\":\"" + pendingOrder + "\",\"product\":\"" + product + "\"}";
			return client.PostAsync(pendingUrl, new StringContent(body, Encoding.UTF8)).Result.Content.ReadAsStringAsync().Result;
		}
	}
}
