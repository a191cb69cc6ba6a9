using UnityEngine;

/// <summary>
/// Placeholder component; Start and Update are empty.
/// </summary>
public class AxNormalShot : MonoBehaviour 
{
    // Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
}
