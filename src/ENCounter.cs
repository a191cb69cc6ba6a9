/*
 * Fills every sprite in Bar to the share of PVEController's AttackQueue used up since NewEN
 * recorded the queue size as MaxCount.
 */
using UnityEngine;

public class ENCounter :HxSingleMono<ENCounter> {

    public UISprite[] Bar;

    private float mTime;
	
	private float Current = 12;
	private float MaxCount = 12;
	
    void Start() {

        ChangeBar(0);
    }
	
	public void Update () {
	}
	
	public void NewEN() {
    	MaxCount = HxSingleMono<PVEController>.Ins.AttackQueue.Count;

		// For a nonzero count MaxCount / MaxCount is 1, so this empties the bars.
		ChangeBar (1f - MaxCount / MaxCount);
	}
	public void CheckEN() {
    	Current = HxSingleMono<PVEController>.Ins.AttackQueue.Count;
    	// E.g. MaxCount 12 and Current 3 give 1 - 0.25 = 0.75.
    	ChangeBar(1f - (Current / MaxCount));
	}

    private void ChangeBar(float Percent) {
        for (int a = 0; a < Bar.Length; a++) {
            Bar[a].fillAmount = Percent;
        }
    }
}
