/*
 * Posts the SDK login package; the reply's value is parsed into a UserState before the config
 * check starts.
 */
using System;

public class SDKServer : HxSingleton<SDKServer>
{
	public void SDKLogin(SDKPackage package)
	{
		ServerHelper.Instance.SendLogic("sdk/login", package, SDKLoginHandler);
	}

	private void SDKLoginHandler(Response res)
	{
		SDKManager.ins.userState = (UserState)Enum.Parse(typeof(UserState), res.value);
		InitData.Instance.CheckConfigInfo();
	}
}
