using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// A dictionary with insertion order kept in Keys. Past MaxCount, adding evicts the oldest key.
/// </summary>
public class HxQueue<T>
{
    public string NameStr = string.Empty;

    public int MaxCount = 4;

    List<string> Keys = new List<string>();

    Dictionary<string, T> Queue = new Dictionary<string, T>();

    /// <summary>
    /// 替换操作，如果没有这个KEY，就会添加
    /// </summary>
    /// <param name="KeyStr"></param>
    /// <param name="Value"></param>
    public bool Replace(string KeyStr, T Value)
    {
        if (Check(KeyStr) == false)
        {
            AddIndex(KeyStr);

            AddValue(KeyStr, Value);

            // Returns false when the key was newly added and true when it overwrote an existing
            // one.
            return false;
        }

        Queue[KeyStr] = Value;

        return true;
    }

    public bool Replace(int Index, T Value)
    {
        string KeyStr = IndexToKey(Index);

        // An out-of-range index gives an empty key, and nothing is added for it.
        if (KeyStr == string.Empty)
        {
            return false;
        }

        if (Check(KeyStr) == false)
        {
            AddIndex(KeyStr);

            AddValue(KeyStr, Value);

            return false;
        }

        Queue[KeyStr] = Value;

        return true;
    }

    /// <summary>
    /// 检查一个key是否存在
    /// </summary>
    /// <param name="KeyStr"></param>
    /// <returns></returns>
    public bool Check(string KeyStr)
    {
        if (Queue.ContainsKey(KeyStr))
        {

            return true;
        }

        return false;
    }

    /// <summary>
    /// 把Index转化成Key
    /// 例 [0] = AAA ,[1] = BBB
    /// </summary>
    /// <param name="Index"></param>
    /// <returns></returns>
    public string IndexToKey(int Index)
    {
        if (Index >= 0 & Index < Keys.Count)
        {
            return Keys[Index];
        }

        Debug.LogError("Index: [" + Index + "] is out of range");

        return string.Empty;
    }

    /// <summary>
    /// 添加
    /// </summary>
    /// <param name="KeyStr"></param>
    /// <param name="Value"></param>
    public bool Add(string KeyStr, T Value)
    {
        //如果存在同样的KEY，返回False
        if(Check(KeyStr) == false )
        {
           AddIndex(KeyStr);

           AddValue(KeyStr, Value);

           return true;
        }


        return false;
    }

    public void Push(T Value)
    {
        // The key is the count as text before any eviction. Once eviction has removed low keys,
        // that key may already exist, and then the value is dropped with a warning.
        string KeyStr = Count.ToString();

        if (Check(KeyStr) == false)
        {
            AddIndex(KeyStr);

            AddValue(KeyStr, Value);
           
        }
        else
        {
            Debug.LogWarning("Push Warnning, this queue has Contain Key: [" + Count + "]");
        }
    }

    
    private T GetValue(string KeyStr)
    {
        T t;

        //如果找不到KEY，返回NULL
        if (Queue.TryGetValue(KeyStr, out t) == false)
        {
            return default(T);
        }

        // A destroyed Unity object equals null, so the stale entry is removed, and the caller's
        // Unity null check sees it as null.
        if (t == null || t.Equals(null))
        {
            Remove(KeyStr);
        }

        return t;
    }

    private T GetValue(int Index)
    {
        T t;

        string KeyStr = IndexToKey(Index);

        //如果找不到KEY，返回NULL
        if (Queue.TryGetValue(KeyStr, out t) == false)
        {
            return default(T);
        }

        return t;
    }


    /// <summary>
    /// 根据索引取值
    /// </summary>
    public T this[int Index]
    {
        // The setter ignores the value.
        set
        {
        }
        get { return GetValue(Index); }
    }

    /// <summary>
    /// 根据Key取值
    /// </summary>
    /// <param name="Key"></param>
    /// <returns></returns>
    public T this[string Key]
    {
        get { return GetValue(Key); }
    }


    /// <summary>
    /// 添加索引
    /// </summary>
    /// <param name="IndexStr"></param>
    private void AddIndex(string IndexStr)
    {
        // The oldest key is evicted before the new one is added, so Count never exceeds MaxCount.
        if (Keys.Count >= MaxCount)
        {
            Remove(0);
        }

        Keys.Add(IndexStr);
    }

    private void AddValue(string KeyStr, T Value)
    {
        Queue.Add(KeyStr, Value);
    }

    public void Remove(int Index)
    {
        string Key = IndexToKey(Index);

        // An out-of-range index gives an empty key, which is treated as "nothing to remove".
        if (Key == string.Empty)
        {
            return;
        }

        Keys.Remove(Key);

        Queue.Remove(Key);
    }

    public void Remove(string KeyStr)
    {
        Keys.Remove(KeyStr);

        Queue.Remove(KeyStr);
    }

    public int Count
    {
        get 
        {
            return Queue.Count;
        }
    }

    public void Clear()
    {
        Keys.Clear();

        Queue.Clear();
    }


}
