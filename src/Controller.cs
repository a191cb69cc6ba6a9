/*
 * Singleton MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class Controller : HxSingleMono<Controller>
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

  
}
