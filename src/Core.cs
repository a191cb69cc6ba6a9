/*
 * Counts live Core objects: construction increments Count, and garbage-collector finalization
 * decrements it.
 */
using UnityEngine;

public class Core
{
	public Core()
	{
		Count++;
	}

	public static int Count = 0;


	
	~Core()
	{
		Count--;
	}


}
