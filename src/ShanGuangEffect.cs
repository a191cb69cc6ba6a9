using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update; it adds no logic.
/// </summary>
public class ShanGuangEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
