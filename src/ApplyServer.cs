using UnityEngine;
using System.Collections.Generic;

public class ApplyServer : HxSingleton<ApplyServer>
{
    List<BundleData> ApplyBD = new List<BundleData>();
    List<FightDataCtrl> PetMod = new List<FightDataCtrl>();

    public ApplyServer()
    {
        
    }

    /// <summary>
    /// Lists every player and enemy creature model not yet in ModPrefab as a Pet bundle to fetch.
    /// PetMod is cleared on each call; ApplyBD is handed on and started anew by SendApply.
    /// </summary>
    public void ApplyPet(PetMaker.TYPE type)
    {
        PetMod.Clear();

        PlayerApply();
        EnemyApply(type);

        for (int i = 0; i < PetMod.Count; ++i)
        {
            FightDataCtrl FDC = PetMod[i];
            for (int j = 0; j < FDC.fighters.Count; ++j)
            {
                Fighter fighter = FDC.fighters[j];
                // Fighter slots may hold null, and those are skipped.
                if (fighter != null)
                {
                    if (!HxSingleton<ModxIO>.Ins.ModPrefab.Check(fighter.monsterName))
                    {
                        Debug.Log("向服务器申请: "+fighter.monsterName);
                        BundleData bd = new BundleData();
                        bd.type = BundleType.Pet;
                        bd.modName = fighter.monsterName;
                        ApplyBD.Add(bd);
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
        PetMod.Add(HxSingleton<FightData>.Ins.playerFightDatas);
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
                    PetMod.Add(HxSingleton<FightData>.Ins.enemyPVEFightDatas[i]);
                }
                break;
            case PetMaker.TYPE.PVP:
                PetMod.Add(HxSingleton<FightData>.Ins.enemyPVPFightDatas);
                break;
            case PetMaker.TYPE.TOWER:
                PetMod.Add(HxSingleton<FightData>.Ins.enemyTowerFightDatas);            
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
            BundleData MapApply = new BundleData();
            MapApply.type = BundleType.BattleField;
            MapApply.modName = HxSingleton<Stage>.Ins.CJID;
            ApplyBD.Add(MapApply);
        }
    }

    /// <summary>
    /// Applies for the fight's pets and map, hands the list to the loader and starts a new one.
    /// </summary>
    public void SendApply(PetMaker.TYPE type)
    {
        ApplyPet(type);
        ApplyMap();
        DownloadAssetAndScene.ins.StartLoad(ApplyBD);
        ApplyBD = new List<BundleData>();
    }
}
