/*
 * Cycles the object's X scale through 20, 30 and 10, changing every 0.6 seconds; Start starts the
 * self-rescheduling loop.
 */
using UnityEngine;

public class GameUI_Ctrl_ShengLue : MonoBehaviour {

    public int count = 1;

	// Use this for initialization
	void Start () {

        Add();

	}
	
	void Add () {

        count++;

        if (count == 4)
        {
            count = 1;
        }

        this.gameObject.transform.localScale = new Vector3(10 * count, 10, 1);

        Invoke("Add", 0.6f);
	
	}
}
