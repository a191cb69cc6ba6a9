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

        // Every call to Show adds 1000 gems.
        HxSingleton<LogicSlot>.Ins.Gem+=1000;
        
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        // 執行事件
        if(Evn!=null)
        {
            // The callback is never cleared, so it runs on every later Hide, including the one
            // made by Start.
            Evn();
        }

        // 關閉訊息顯示
        gameObject.SetActive(false);
    }
}
