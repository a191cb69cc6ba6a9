/*
 * Skips a PVP fight by deciding it from total power. Start hides the button until Open. Pressing
 * the enabled Box disables it and calls CheckFightPoint, which kills every unit on one side and
 * then has PVPGame check the result.
 */
using UnityEngine;

public class GameSkip : HxSingleMono<GameSkip> {

    public BoxCollider Box;
    public GameObject ICON;

    public float PlayerTotalPower;
    public float EnemyTotalPower;
    
    private void Start() {
        Close();
    }
    
    private void Update() {
    }

    public void CheckRound() {
    }
    
    public void Open() {
        Box.enabled = true;
        ICON.SetActive(true);
    }
    
    public void Close() {
        Box.enabled = false;
        ICON.SetActive(false);
    }
    
    public void CheckFightPoint()
    {
        PlayerTotalPower = HxSingleton<BattleMonster>.Ins.PLAYER.TotalPower();
        Debug.Log("Player total power: " + PlayerTotalPower);
        EnemyTotalPower = HxSingleton<BattleMonster>.Ins.ENEMY.TotalPower();
        Debug.Log("Enemy total power: " + EnemyTotalPower);
        
        // A fit at or below 0.4 loses outright and one above 0.6 wins outright; between them, an
        // Elo-style chance on a 4000 scale, out of 10000, decides. E.g. player 5000 and enemy 4000
        // give fit 0.556 and chance 1/(1+10^-0.25)*10000 ≈ 6400, so a roll below 6400 wins.
        float playerPowerFit = PlayerTotalPower / (PlayerTotalPower + EnemyTotalPower);
        float playerPossibility = 1f / (1f + Mathf.Pow(10f, (EnemyTotalPower - PlayerTotalPower) / 4000f)) * 10000f;
        
        // The upper bound is exclusive, so roll runs 0..9999.
        int roll = Random.Range(0, 10000);
        if(playerPowerFit <= 0.4)
        {
            HxSingleMono<BattleArea>.Ins.PLAYER.AllDead();
        }else if(playerPowerFit > 0.6)
        {
            HxSingleMono<BattleArea>.Ins.ENEMY.AllDead();
        }else
        {
            if(roll < playerPossibility)
            {
                HxSingleMono<BattleArea>.Ins.ENEMY.AllDead();
            }else
            {
                HxSingleMono<BattleArea>.Ins.PLAYER.AllDead();
            }
        }
        
        HxSingleMono<PVPGame>.Ins.CheckResult();
    }
    
    public void OnPress (bool pressed) {
        if (pressed) {
            Box.enabled = false;
            CheckFightPoint();
        }
    }
}
