/*
 * Reports a capture field's end with the current Stage field id and the win flag, then relays the
 * server's result and pet id.
 */
using System.Collections.Generic;

public class ServerPetCaptrue
{
	public delegate void ServerCaptrueFieldOverCallBack(int result, string petId);

	public static readonly ServerPetCaptrue Instance = new ServerPetCaptrue();

	public event ServerCaptrueFieldOverCallBack serverCaptrueFieldOverCallBack;

	public void CaptrueFieldOver(bool result)
	{
		Dictionary<string, object> body = new Dictionary<string, object>();
		body["fieldId"] = Stage.Ins.FieldID;
		body["win"] = result;
		ServerHelper.Instance.SendLogic("capture/over", body, CaptrueFieldOverHandler);
	}

	private void CaptrueFieldOverHandler(Response res)
	{
		// Both keys are read by indexer and result is parsed as an int, so an answer missing
		// either key throws before any listener is told.
		Dictionary<string, string> value = JsonUtil.DeserializeObject<Dictionary<string, string>>(res.value);
		// A caught pet joins the cards and the handbook: both are read again as at login.
		if (value["result"] == "1")
		{
			GameCards.Instance.InitGameData();
			GameAlmanac.Instance.InitGameData();
		}
		if (serverCaptrueFieldOverCallBack != null)
		{
			serverCaptrueFieldOverCallBack(int.Parse(value["result"]), value["petId"]);
		}
	}
}
