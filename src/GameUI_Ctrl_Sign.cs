using UnityEngine;

/// <summary>
/// One day of the sign-in screen: its reward, signed or not, and its sign button, which only
/// today's unsigned day can press.
/// </summary>
public class GameUI_Ctrl_Sign : MonoBehaviour
{
	public string dropId;
	public bool canSign;
	public bool haveSign;

	public UITexture icon;
	public UILabel count;
	public GameObject haveSignObj;
	public BoxCollider signBtn;

	public void Init()
	{
		icon.mainTexture = ClientDropData.Instance.GetDropIcon(dropId)[0];
		count.text = "X" + ClientDropData.Instance.dic[dropId][0].count;
		haveSignObj.SetActive(haveSign);
		signBtn.enabled = canSign && !haveSign;
	}
}
