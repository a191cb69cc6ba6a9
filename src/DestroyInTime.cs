/*
 * Destroys its GameObject mTime seconds after Start; mTime defaults to 2.
 */
using UnityEngine;
 
public class DestroyInTime : MonoBehaviour {
     
	public float mTime = 2f;

    void Start () {
        Destroy(gameObject, mTime);
    }

}
