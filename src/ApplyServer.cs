using UnityEngine;
using System.Collections.Generic;

public class ApplyServer : HxSingleton<ApplyServer>
{
    List<BundleData> applyBundles = new List<BundleData>();
    List<FightDataCtrl> fightDatas = new List<FightDataCtrl>();

    public ApplyServer()
    {
        
    }

    /// <summary>
    /// Lists every player and enemy creature model not yet in ModPrefab as a Pet bundle to fetch.
    /// fightDatas is cleared on each call; applyBundles is handed on and started anew by SendApply.
    /// </summary>
    public void ApplyPet(PetMaker.TYPE type)
    {
        fightDatas.Clear();

        PlayerApply();
        EnemyApply(type);

        for (int i = 0; i < fightDatas.Count; ++i)
        {
            FightDataCtrl fightData = fightDatas[i];
            for (int j = 0; j < fightData.fighters.Count; ++j)
            {
                Fighter fighter = fightData.fighters[j];
                // Fighter slots may hold null, and those are skipped.
                if (fighter != null)
                {
                    if (!HxSingleton<ModxIO>.Ins.ModPrefab.Check(fighter.monsterName))
                    {
                        Debug.Log("向服务器申请: "+fighter.monsterName);
                        BundleData bd = new BundleData();
                        bd.type = BundleType.Pet;
                        bd.modName = fighter.monsterName;
                        applyBundles.Add(bd);
                    }
                    else
                    {
                        Debug.Log(fighter.monsterName + ",已经存在");
                    }
                }
            }
        }
    }

    //申请PVE
    private void PlayerApply()
    {
        fightDatas.Add(HxSingleton<FightData>.Ins.playerFightDatas);
    }

    //申请pet
    private void EnemyApply(PetMaker.TYPE type)
    {
        // PVE can hold several enemy groups, while PVP and tower hold one each. Any other type
        // adds no enemies.
        switch (type)
        {
            case PetMaker.TYPE.PVE:
                for (int i = 0; i < HxSingleton<FightData>.Ins.enemyPVEFightDatas.Count; ++i)
                {
                    fightDatas.Add(HxSingleton<FightData>.Ins.enemyPVEFightDatas[i]);
                }
                break;
            case PetMaker.TYPE.PVP:
                fightDatas.Add(HxSingleton<FightData>.Ins.enemyPVPFightDatas);
                break;
            case PetMaker.TYPE.TOWER:
                fightDatas.Add(HxSingleton<FightData>.Ins.enemyTowerFightDatas);            
                break;
            default:
                break;
        }
    }

    //申请地图
    public void ApplyMap()
    {
        // The stage's CJID names the map, and it is queued as a BattleField bundle only when
        // ModPrefab does not have it yet.
        if (!HxSingleton<ModxIO>.Ins.ModPrefab.Check(HxSingleton<Stage>.Ins.CJID))
        {
            Debug.Log("向服务器申请: " + HxSingleton<Stage>.Ins.CJID);
            BundleData mapBundle = new BundleData();
            mapBundle.type = BundleType.BattleField;
            mapBundle.modName = HxSingleton<Stage>.Ins.CJID;
            applyBundles.Add(mapBundle);
        }
    }

    /// <summary>
    /// Applies for the fight's pets and map, hands the list to the loader and starts a new one.
    /// </summary>
    public void SendApply(PetMaker.TYPE type)
    {
        ApplyPet(type);
        ApplyMap();
        DownloadAssetAndScene.ins.StartLoad(applyBundles);
        applyBundles = new List<BundleData>();
    }
}
