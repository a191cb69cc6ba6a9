/*
 * Holds login result values as public string fields, with no logic.
 */
using UnityEngine;

public class LJLoginCtrl
{
	public string username;

	public string uid;

	public string channelid;

	public string productcode;

	public string token;

	public string channeluid;

	public string customparams;
}
