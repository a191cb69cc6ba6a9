/*
 * On Start, marks its GameObject to survive scene loads.
 */
using UnityEngine;

public class DontDestory : MonoBehaviour {

	void Start () {

		DontDestroyOnLoad(gameObject);
	}
}
