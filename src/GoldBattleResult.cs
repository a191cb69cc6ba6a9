/*
 * Gold-battle result screen. Open shows the root, and on a win it subscribes a one-shot handler
 * for the server's gold result. The handler stores the gold and crystal amounts, and Update then
 * counts both labels up from 0 over about two seconds. When the count finishes, or
 * ClickNextBoxCollider cuts it short, both labels jump to the final values, the next collider
 * hides and root_Over appears. ClickOver loads the scene through PELTERIA_SceneManager.
 */
using UnityEngine;

public class GoldBattleResult : MonoBehaviour
{
    public static GoldBattleResult Ins;

    public Transform left;
    public Transform right;
    public Transform bg_Lan;
    public GameObject root;
    public GameObject root_Win;
    public UILabel label_Gold;
    public UILabel label_LingJing;

    public GameObject nextBoxCollider;
    public GameObject root_Over;
       
    private bool isBeginAdd = false;
    private int addGold;
    private int addCrystal;
    private float currentTime = 0f;

    void OnEnable()
    {
        Vector3 scale = bg_Lan.localScale;
        // Stretches bg_Lan across both ends: left at x -200 and right at x 300 give an x scale of
        // 500.
        scale.x = Mathf.Abs(left.localPosition.x) + Mathf.Abs(right.localPosition.x);
        bg_Lan.localScale = scale;
    }

    void Awake()
    {
        Ins = this;
    }

    public void Open(bool isWin)
    {
        root.SetActive(true);

        // A loss only shows root and waits for no result.
        if (isWin)
        {
            root_Win.SetActive(true);
            ServerBattle.Instance.endGoldBattleOKCallBack += HandleendGoldBattleOKCallBack;
        }
    }

    void HandleendGoldBattleOKCallBack(int addGold, int addLingJing)
    {
        ServerBattle.Instance.endGoldBattleOKCallBack -= HandleendGoldBattleOKCallBack;
        HxSingleMono<RewardManager>.Ins.PlayerWinSound();
        this.addGold = addGold;
        this.addCrystal = addLingJing;

        isBeginAdd = true;
        currentTime = 0;
        nextBoxCollider.SetActive(true);
    }

    void Update()
    {
        if (isBeginAdd)
        {
            // Half-speed time makes currentTime reach 1 after 2 seconds. For 500 gold, one second
            // in, the label shows 250.
            currentTime += Time.deltaTime * 0.5f;

            label_Gold.text = ((int)Mathf.Lerp(0, addGold, currentTime)).ToString();
            label_LingJing.text = ((int)Mathf.Lerp(0, addCrystal, currentTime)).ToString();

            if (currentTime >= 1.0f)
            {
                isBeginAdd = false;
                nextBoxCollider.SetActive(false);
                root_Over.SetActive(true);

                label_Gold.text = addGold.ToString();
                label_LingJing.text = addCrystal.ToString();
            }
        }
    }

    void ClickNextBoxCollider()
    {
        // Stops the count-up early and shows the same final state as when it finishes.
        isBeginAdd = false;
        nextBoxCollider.SetActive(false);
        root_Over.SetActive(true);

        label_Gold.text = addGold.ToString();
        label_LingJing.text = addCrystal.ToString();
    }

    void ClickOver()
    {
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
    }
}
