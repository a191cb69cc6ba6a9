/*
 * Shows a text message for a short time: Show sets the label and queues Open and Close on
 * EchosSystem, which LateUpdate drains each frame.
 */
using UnityEngine;

public class MessageBox : HxSingleMono<MessageBox> {

    public GameObject TRoot;

    public TweenAlpha AlphaTweener;

    public UILabel TextArea;

    private Vector2 relativeSize = Vector2.zero;

    private Echo EchosSystem = new Echo(Echo.THREAD.Single);
	
	void Start () {
        
	}
	
	// Update is called once per frame
	void LateUpdate () {
        relativeSize = TextArea.relativeSize;
        EchosSystem.Read();

        // The S key shows a test message, in the editor only.
        if (Application.isEditor && Input.GetKeyDown(KeyCode.S)) {
            Show("测试文字 ! ! !");
        }
	}

    public void Show(string str) {
        TextArea.text = str;
        
        // Clearing first drops a pending Close left by an earlier message, so the new message is
        // not hidden early.
        EchosSystem.Clear();
        EchosSystem.Add(new Echo.Msg(Open), 0);
        EchosSystem.Add(new Echo.Msg(Close), 2);
    }

    private void Open() {
        TRoot.SetActive(true);
        // Reset then Play(true) restarts the alpha tween forward for each message.
        AlphaTweener.Reset();
        AlphaTweener.Play(true);
    }

    private void Close() {
        TRoot.SetActive(false);
    }
}
