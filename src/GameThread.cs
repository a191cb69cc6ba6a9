/*
 * CreateAConstantThread starts a background thread at most once. The thread takes actions from
 * works in order and runs each one, waiting while the collection is empty.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

public class GameThread
{
	private static GameThread instance;

	private Thread thread;

	private readonly BlockingCollection<Action> works = new BlockingCollection<Action>();

	public static GameThread Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameThread();
			}
			return instance;
		}
	}

	public void CreateAConstantThread()
	{
		if (thread != null)
		{
			return;
		}
		thread = new Thread(Work);
		// As a background thread it does not keep the process alive at exit.
		thread.IsBackground = true;
		thread.Start();
	}

	private void Work()
	{
		foreach (Action work in works.GetConsumingEnumerable())
		{
			work();
		}
	}
}
