using System;
using System.Collections.Generic;
using UnityEngine;

public class MainThread : MonoBehaviour
{
	private static readonly Queue<Action> actions = new Queue<Action>();

	private static MainThread ins;

	public static void Init()
	{
		if (ins == null)
		{
			GameObject go = new GameObject("MainThread");
			DontDestroyOnLoad(go);
			ins = go.AddComponent<MainThread>();
		}
	}

	public static void Run(Action action)
	{
		lock (actions)
		{
			actions.Enqueue(action);
		}
	}

	private void Update()
	{
		while (true)
		{
			Action action;
			lock (actions)
			{
				if (actions.Count == 0)
				{
					return;
				}
				action = actions.Dequeue();
			}
			action();
		}
	}
}
