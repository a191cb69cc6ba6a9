/*
 * Failure panel that shows the team's total attack value and one of three stage objects chosen by
 * player level. OnEnable refreshes it each time the panel is shown. Ins points to the latest
 * instance that ran Awake.
 */
using UnityEngine;

public class GameFailure : MonoBehaviour
{
    public static GameFailure Ins;
    public UILabel totalAttackValLabel;
    public GameObject stage0Obj;
    public GameObject stage1Obj;
    public GameObject stage2Obj;

    public int clickIndex = 0;

    void Awake()
    {
        Ins = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        InitData();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void InitData()
    {
        int totalAttackVal = GameTeam.Instance.GetTotalAttackVal();
        totalAttackValLabel.text = totalAttackVal.ToString();

        // Level 15 or lower shows stage0, 16 to 20 shows stage1, and anything higher shows stage2.
        if (GamePlayer.Instance.data.playerLevel <= 15)
        {
            stage0Obj.SetActive(true);
            stage1Obj.SetActive(false);
            stage2Obj.SetActive(false);
        }
        else if (GamePlayer.Instance.data.playerLevel <= 20 && GamePlayer.Instance.data.playerLevel > 15)
        {
            stage0Obj.SetActive(false);
            stage1Obj.SetActive(true);
            stage2Obj.SetActive(false);
        }
        else
        {
            stage0Obj.SetActive(false);
            stage1Obj.SetActive(false);
            stage2Obj.SetActive(true);
        }
    }

    public void Enhance(GameObject obj)
    {
        // The clicked object's name must be an integer string, because int.Parse throws on
        // anything else. The parsed value is kept in clickIndex.
        clickIndex = int.Parse(obj.name);

        // 先返回主城 然后界面立即弹出
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
        LobbySceneObserver.Ins.RegisterCallBack();
    }
}
