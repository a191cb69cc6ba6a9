// Stand-in for the iOS native plug-in that reads the device's vendor id and sends it back to the named
// object's GenerateIosGuidCallBack. The id is made once and kept, as the device keeps its own.
using System;
using UnityEngine;

public static class GenerateIOSGUID
{
	public static void GenerateIOSGuid(string objName)
	{
		if (!PlayerPrefs.HasKey("iosVendorId"))
		{
			PlayerPrefs.SetString("iosVendorId", Guid.NewGuid().ToString().ToUpper());
		}
		GameObject.Find(objName).SendMessage("GenerateIosGuidCallBack", PlayerPrefs.GetString("iosVendorId"));
	}
}
