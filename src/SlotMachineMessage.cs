using UnityEngine;

public class SlotMachineMessage : MonoBehaviour {

    public delegate void MsgCallBack();

    MsgCallBack Evn;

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

    public void Show(MsgCallBack MCB)
    {
        Evn = MCB;

        gameObject.SetActive(true);
    }

    public void Hide()
    {
        // 執行事件
        if(Evn!=null)
        {
            // The callback runs once, on the first Hide after its Show.
            Evn();
            Evn = null;
        }

        // 關閉訊息顯示
        gameObject.SetActive(false);
    }
}
