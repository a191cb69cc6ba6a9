/*
 * Holds GameObjects saved by name in an HxQueue and hands out clones of them; a name with no live
 * saved object falls back to HxIO's NONE pet or land. Save replaces an existing entry or adds one,
 * evicting the oldest name at MaxCount.
 */
using UnityEngine;

public class ModxIO : HxSingleton<ModxIO>
{
    public HxQueue<GameObject> ModPrefab = new HxQueue<GameObject>();

    public GameObject LoadPet(string Name)
    {
        GameObject go = ModPrefab[Name];

        if (go == null)
        {
            go = HxSingleton<HxIO>.Ins.LoadPet("NONE");
        }

        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }

    public GameObject LoadLand(string Name)
    {
        GameObject go = ModPrefab[Name];

        if (go == null)
        {
            go = HxSingleton<HxIO>.Ins.LoadLand("NONE");
        }

        go = GameObject.Instantiate(go) as GameObject;

        return go;
    }

    public void Save(string Name, GameObject Obj)
    {
        ModPrefab.Replace(Name, Obj);
    }
}
