using UnityEngine;

public class SlotMachineMessage : MonoBehaviour {

    public delegate void MsgCallBack();

    MsgCallBack onHide;

    public UILabel Info;
	// Use this for initialization
	void Start () {
        Hide();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CoinOut()
    {


        Info.text =string.Empty;
        gameObject.SetActive(true);
    }

    public void Show(MsgCallBack callback)
    {
        onHide = callback;

        gameObject.SetActive(true);
    }

    public void Hide()
    {
        // 執行事件
        if(onHide!=null)
        {
            // The callback runs once, on the first Hide after its Show.
            onHide();
            onHide = null;
        }

        // 關閉訊息顯示
        gameObject.SetActive(false);
    }
}
