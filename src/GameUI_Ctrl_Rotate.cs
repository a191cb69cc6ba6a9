/*
 * Spins its object about the Z axis at speed degrees per second.
 */
using UnityEngine;

public class GameUI_Ctrl_Rotate : MonoBehaviour {

    public float speed;

	void Update () {

        this.transform.Rotate(new Vector3(0, 0, speed * Time.deltaTime));
	
	}

}
