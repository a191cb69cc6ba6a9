using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Timed call queue read every frame: entries run one after another, each delay counted from the
/// one before it. Lock pauses the queue, CallNow runs the next entry at once.
/// </summary>
public class Echo
{
	public enum THREAD
	{
		Single
	}

	public delegate void Msg();

	private class Entry
	{
		public Msg msg;
		public float delay;
	}

	private THREAD Thread;
	private Queue<Entry> Entries = new Queue<Entry>();
	private float mTime = 0f;
	private bool IsLock = false;

	public Echo(THREAD thread)
	{
		Thread = thread;
	}

	public void Add(Msg msg, params float[] delay)
	{
		Entries.Enqueue(new Entry { msg = msg, delay = delay.Length > 0 ? delay[0] : 0f });
	}

	public void Read()
	{
		if (IsLock || Entries.Count == 0)
		{
			return;
		}
		mTime += Time.deltaTime;
		while (!IsLock && Entries.Count > 0 && mTime >= Entries.Peek().delay)
		{
			mTime -= Entries.Peek().delay;
			Entries.Dequeue().msg();
		}
		if (Entries.Count == 0)
		{
			mTime = 0f;
		}
	}

	public void CallNow()
	{
		if (Entries.Count > 0)
		{
			mTime = 0f;
			Entries.Dequeue().msg();
		}
	}

	public void Lock()
	{
		IsLock = true;
	}

	public void Unlock()
	{
		IsLock = false;
	}

	public void Clear()
	{
		Entries.Clear();
		mTime = 0f;
	}
}
