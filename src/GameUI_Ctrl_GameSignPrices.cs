/*
 * Shows one sign-in reward slot from GameSign.Instance.items[index] as claimed, claimable or
 * locked, with its collider enabled only when claimable, then sets the reward icon and count.
 */
using UnityEngine;
/// <summary>
/// 签到宝箱ctrl
/// </summary>
public class GameUI_Ctrl_GameSignPrices : MonoBehaviour
{
	public UITexture icon;
	public UILabel count;
	public int index;
	public GameObject canGetObj;
	public GameObject haveGetObj;
	public UISprite bg;

	public void Init()
	{
		GameSignItem item = GameSign.Instance.items[index];
		
		// haveGot is checked first, so a claimed item never shows as claimable.
		if (item.haveGot)
		{
			haveGetObj.SetActive(true);
			canGetObj.SetActive(false);
			gameObject.GetComponent<BoxCollider>().enabled=false;
		}
		else
		{
			haveGetObj.SetActive(false);
			if (item.canGet)
			{
				canGetObj.SetActive(true);
				gameObject.GetComponent<BoxCollider>().enabled=true;
				bg.spriteName="12";
			}
			else
			{
				canGetObj.SetActive(false);
				gameObject.GetComponent<BoxCollider>().enabled=false;
				bg.spriteName="9";
			}
		}
		// Uses the first texture of the drop's icons; a count of 5 shows as X5.
		icon.mainTexture = ClientDropData.Instance.GetDropIcon(item.dropId)[0];
		count.text = "X" + item.count.ToString();
	}
}
