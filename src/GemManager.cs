/*
 * Loads prefabs from Resources under two fixed folder prefixes: Make clones a prefab from the
 * battle folder into the scene, while Load returns the asset from the other folder without cloning
 * it.
 */
using UnityEngine;

public class GemManager : HxSingleton<GemManager>
{
    public HxQueue<GameObject> GEM = new HxQueue<GameObject>();
    public string Path = "Hry/Gem/Battle/";
    private string GemPath = "Hry/Skillsystem/Tx/Gem/";
    
    public GameObject Make(string ResName )
    {
		return (GameObject)GameObject.Instantiate(Resources.Load(Path + ResName));
    }
    
    public GameObject Load(string ResName )
    {
        return (GameObject)Resources.Load(GemPath + ResName);
    }

}
