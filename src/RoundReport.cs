using UnityEngine;

public class RoundReport : HxSingleMono<RoundReport> {

    public GameObject TRoot;
    public UILabel Text;
    public TweenColor[] ColorTweener;
    public TweenPosition[] PositionTweener;
    public TweenScale[] ScaleTweener;
    private Echo EchoSystem = new Echo(Echo.THREAD.Single);
    public Evn WhenOverCall = new Evn();
    private float mTime = 2f;
    private float Value = 1f;
    public Ticker Timer = new Ticker();
    void Start () {

	}

    void LateUpdate() {
        EchoSystem.Read();
        if(Input.GetKeyDown(KeyCode.G)) {
            Open();
        }

        if( Input.GetKeyDown(KeyCode.B)) {
            Close();
        }
    }

    public void Back() {
        
    }

    
    private void FindData() {
        // Shows the current wave, then advances it: Wave 3 shows "Wave:3" and leaves 4. Every
        // Open, including the key shortcut, counts a wave.
        Text.text = "Wave:" + HxSingleton<Stage>.Ins.Wave.ToString();
        HxSingleton<Stage>.Ins.Wave++;
    }
    public void Open() {
        FindData();
		TRoot.SetActive(true);
		// Close, which plays the colours back, is queued with 1f, and ReportOver, which hides
		// TRoot, 1f after it, once the colours are back.
		EchoSystem.Add(new Echo.Msg(Close), 1f);
		EchoSystem.Add(new Echo.Msg(ReportOver), 1f);
		// Colour tweeners are not Reset, unlike position and scale, so they play from their
		// current state.
		for (int a = 0; a < ColorTweener.Length; a++) {
	    	ColorTweener[a].Play(true);
		}
		for (int b = 0; b < PositionTweener.Length; b++) {
	    	PositionTweener[b].Reset();
	    	PositionTweener[b].Play(true);
		}
		for (int c = 0; c < ScaleTweener.Length; c++) {
	    	ScaleTweener[c].Reset();
	    	ScaleTweener[c].Play(true);
		}
    }

    private void Close () {
		for (int a = 0; a < ColorTweener.Length; a++) {
	    	ColorTweener[a].Play(false);
		}
	}
	private void ReportOver () {
	    // The callback runs before TRoot is hidden.
	    WhenOverCall.Go();
 	    TRoot.SetActive(false);
    }
    /// <summary>
    /// Returns the text from the last separator onward, including it, so Sub("a/b/c", '/') gives "/c";
    /// without separator the whole text. Empty input returns the literal "NULL".
    /// </summary>
    public string Sub(string str, char separator) {

        if (str.Length > 0) {
            int LastIndex = str.LastIndexOf(separator);
            str = str.Substring(Mathf.Max(LastIndex, 0));
        } else {

            return "NULL";
        }

        return str;

    }

    public void Over() {
        TRoot.SetActive(false);
    }
}
