using UnityEngine;

public class PVBInviteFriend : MonoBehaviour {

	#region 按钮
	
	public void OK()
	{
		GameInfect.Instance.SendFriendThisMessageId ();
		// The handler unsubscribes itself, so the scene loads once per reply; a second OK does not
		// subscribe it twice.
		ServerInfect.Instance.serverInfectSendFriendCallBack -= HandleserverInfectSendFriendCallBack;
		ServerInfect.Instance.serverInfectSendFriendCallBack += HandleserverInfectSendFriendCallBack;

	}

	void HandleserverInfectSendFriendCallBack (string messageId)
	{
		ServerInfect.Instance.serverInfectSendFriendCallBack -= HandleserverInfectSendFriendCallBack;
		PELTERIA_SceneManager.Ins.LoadFightGomeBackScene ();
	}
	
	public void Cancel()
	{
		ServerInfect.Instance.serverInfectSendFriendCallBack -= HandleserverInfectSendFriendCallBack;
		PELTERIA_SceneManager.Ins.LoadFightGomeBackScene ();
	}
	
	
	#endregion
}
