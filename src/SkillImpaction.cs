/*
 * Singleton that holds the player and enemy cut-in handlers, plus the flash that both of them
 * reach through Ins.
 */
using UnityEngine;

public class SkillImpaction : HxSingleMono<SkillImpaction>
{
    public PlayerImpaction PLAYER;
    public EnemyImpaction ENEMY;
    public ImpactionFlash FLASH;
}
