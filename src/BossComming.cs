/*
 * Drives the boss warning panel: InitBossInfo fills the labels from a Ghost, Open stops the BGM
 * and shows TRoot, and StartAlert shows Alert and plays the "Alert" clip through Source.
 */
using UnityEngine;

public class BossComming : HxSingleMono<BossComming> {

    public GameObject TRoot;
    public GameObject Alert;
    public AudioSource Source;
    public UILabel BossName;
    public UILabel BossLevel;
    public UILabel BossStrength;
    public UILabel BossIntelligence;
    public UILabel BossTech;
	
    public void InitBossInfo(Ghost boss) {
        BossName.text = "大BOSS[ff0000]" + boss.Name + "[-]";        
        BossLevel.text = boss.Base.level.ToString();
        BossStrength.text = boss.Base.strength.ToString();
        BossIntelligence.text = boss.Base.intelligence.ToString();
        BossTech.text = boss.Base.artifice.ToString();
    }
	
	public void Open() {
        HxSingleMono<BGM>.Ins.Stop();
	    TRoot.SetActive(true);
	}

    public void StartAlert() {
        Alert.SetActive(true);
        HxSingleMono<Sounder>.Ins.Play(Source, "Alert");
    }
	
	/// <summary>
	/// Close stops the alert clip before switching the BGM to "Boss_BGM", then hides both the panel
	/// and the alert.
	/// </summary>
	public void Close() {
        Source.Stop();
        HxSingleMono<BGM>.Ins.Play("Boss_BGM");
	    TRoot.SetActive(false);
        Alert.SetActive(false);
	}
}
