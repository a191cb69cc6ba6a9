/*
 * Fills the copter failure panel with the enemy force's name for the current difficulty, the level
 * of that difficulty's first listed NPC, and the player's name and level. Any touch closes the
 * panel and opens the start-copter panel.
 */
using UnityEngine;

public class GameUI_Ctrl_CopterFailure : MonoBehaviour {

    public UILabel selfNameLabel;
    public UILabel selfLevelLabel;
    public UILabel npcNameLabel;
    public UILabel npcLevelLabel;

    private int[] getPlayerOrder = new int[] { 2, 5, 1, 3, 4, 6 };

	void Start () {
	
	}
	
	void Update () {
        // Checked every frame while the panel is active, so the first frame with any touch closes
        // it.
        if (Input.touchCount > 0)
        {
            this.gameObject.SetActive(false);
            GameUI_GameCopter.instance.ShowStartCopterPanel();
        }
	}

    public void Init()
    {
        // A difficulty outside these three cases leaves the enemy name label unchanged.
        switch (HxSingleton<FightResultManager>.Ins.diffType)
        {
            case ChallengeDifficulty.Normal:
                npcNameLabel.text = "菜鸟敌人部队";
                break;
            case ChallengeDifficulty.Middle:
                npcNameLabel.text = "普通敌人部队";
                break;
            case ChallengeDifficulty.Difficult:
                npcNameLabel.text = "高难敌人部队";
                break;
        }
        // The first entry in this difficulty's position list is used as the key into that
        // difficulty's NPC table.
        int npcPos = GameCopter.Instance.npcPosDic[HxSingleton<FightResultManager>.Ins.diffType][0];

        npcLevelLabel.text = "Lv." + GameCopter.Instance.npcDic[HxSingleton<FightResultManager>.Ins.diffType][npcPos].level.ToString();
        selfNameLabel.text = GamePlayer.Instance.data.playerName;
        selfLevelLabel.text = "Lv." + GamePlayer.Instance.data.playerLevel.ToString();
    }
}
