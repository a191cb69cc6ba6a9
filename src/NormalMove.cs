/*
 * Moves the object toward a point at Speed units per second, then fires Callback. Launch fixes the
 * direction (scaled per axis by Aix) and the distance, then starts the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NormalMove : MonoBehaviour {

    public float MoveRange = 0;

    private Vector3 Dir;

    public float Speed = 10;

    public Vector3 Aix = Vector3.one;

    public Evn Callback = new Evn();

    public void SendMessage()
    {
        Callback.Go();
    }

    public void CalculateRange()
    {
    }

    public void Launch(Vector3 position)
    {
        Dir = position - transform.position;

        Dir.Normalize();

        Dir.Scale(Aix);

        MoveRange = Vector3.Distance(position, transform.position);
			
		StartCoroutine(Action());
    }

	private IEnumerator Action()
	{
		bool moving = true;
		while(moving)
		{	
			float step = Speed * Time.deltaTime;
			MoveRange -= step;
			
			if(MoveRange <= 0 )
			{
				// With 0.25 left and steps of 0.1, the third step leaves -0.05, so it is cut to
				// 0.05.
				step += MoveRange;
				moving = false;
			}
			

			transform.position += Dir * step;
			
			yield return true;
		}
		SendMessage();
		
		
		Debug.Log("IEnumerator over");
	}


}
