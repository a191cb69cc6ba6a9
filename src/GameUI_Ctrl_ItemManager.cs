/*
 * Builds the item grid a little each frame. Init queues one UIItem per key in GameItemData.datas,
 * and each Update takes one entry from the build queue and one from the refresh queue, reusing the
 * slot at that index or instantiating a new one from baseObj. Once the refresh queue is empty,
 * Update destroys one surplus slot per frame. Refresh requeues every key and marks slots past the
 * data count for removal, and Clear sets a flag that stops Update and drops the references.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_ItemManager : MonoBehaviour {

    public List<GameUI_Ctrl_Item> itemList = new List<GameUI_Ctrl_Item>();
    public List<UIItem> uiItemList = new List<UIItem>();
    public List<UIItem> uiUpdateList = new List<UIItem>();
    public List<GameUI_Ctrl_Item> removeList = new List<GameUI_Ctrl_Item>();

    public GameObject baseObj;
    public Transform rootObjTran;
    public UITable table;
    public Shader shader;
    public UIDraggablePanel drag;
    public GameUI_Ctrl_Item nowItem;

    public UILabel itemName;
    public UILabel itemDesc;
    public GameObject detail;

    public float startX;
    public float startY;
    public float offX;
    public float offY;

    /// <summary>
    /// Once Clear sets this, Update does nothing more; no code here resets it.
    /// </summary>
    private bool close;

    public void Init()
    {
        nowItem = null;

       
        int index = 0;
        foreach (var key in GameItemData.Instance.datas.Keys)
        {
            UIItem ui = new UIItem();
            ui.itemId = key;
            ui.index = index;
            uiItemList.Add(ui);
            index++;
        }
    }

    void Update()
    {
        if (close)
        {
            return;
        }

        // At most one build, one refresh and one removal run per frame, so 12 items take 12 frames
        // to appear.
        if (uiItemList.Count != 0)
        {
            UIItem ui = uiItemList[0];
            uiItemList.RemoveAt(0);
            MakeItem(ui.itemId, ui.index);
        }
        if (uiUpdateList.Count != 0)
        {
            UIItem ui = uiUpdateList[0];
            uiUpdateList.RemoveAt(0);
            MakeItem(ui.itemId, ui.index);
        }
        // Removal only starts once the refresh queue is empty.
        if (uiUpdateList.Count == 0 && removeList.Count != 0)
        {
            GameUI_Ctrl_Item item = removeList[0];
            removeList.RemoveAt(0);
            Destroy(item.gameObject);
            itemList.Remove(item);
        }
        
    }

    public void Clear()
    {
        close = true;
        baseObj = null;
        rootObjTran = null;
        shader = null;
        drag = null;
        itemName = null;
        itemDesc = null;
        detail = null;
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].Clear();
            itemList[i] = null;
        }
        itemList.Clear();
        if (nowItem != null)
        {
            nowItem.Clear();
        }
        nowItem = null;
    }

    public void Refresh()
    {
        int index = 0;
        uiUpdateList.Clear();
        foreach (var key in GameItemData.Instance.datas.Keys)
        {
            UIItem ui = new UIItem();
            ui.itemId = key;
            ui.index = index;
            uiUpdateList.Add(ui);
           
            index++;
        }

        // Removal is queued afresh, so calling twice before it drains queues each slot once.
        removeList.Clear();
        if (itemList.Count > GameItemData.Instance.datas.Count)
        {
            // With 10 slots and 7 entries, slots 7, 8 and 9 are queued for removal.
            for (int i = GameItemData.Instance.datas.Count; i < itemList.Count; i++)
            {
                removeList.Add(itemList[i]);
            }
        }
    }

    public void MakeItem(string id, int index)
    {
        // A slot at this index is reused; otherwise a new one is appended, which keeps its list
        // position equal to index only while indices arrive in order, as the queues supply them.
        if (itemList.Count > index)
        {
            itemList[index].id = id;
            itemList[index].index = index;
            itemList[index].Init();
        }
        else
        {
            GameObject obj = (GameObject)Instantiate(baseObj);
            obj.SetActive(true);
            obj.transform.parent = rootObjTran;
            obj.transform.localScale = new Vector3(1, 1, 1);
            // Four columns per row: index 6 gives y 1 and x 2, so it sits at (startX + 2*offX,
            // startY + offY).
            int y = Mathf.FloorToInt(index / 4f);
            int x = index - 4 * y;
            obj.transform.localPosition = new Vector3(startX + x * offX, startY + y * offY, 0);
            GameUI_Ctrl_Item item = obj.GetComponent<GameUI_Ctrl_Item>();
            itemList.Add(item);
            item.id = id;
            item.index = index;
            item.Init();
            obj.name = "item" + index.ToString();
        }
    }

    public void ClickItem(GameObject obj)
    {
        GameUI_Ctrl_Item item = obj.GetComponent<GameUI_Ctrl_Item>();
        // The slot index is read from the name after "item", so "item6" gives 6; details appear
        // only if the slot's id is still in the data.
        int index = int.Parse(item.name.Substring(4));
        if (GameItemData.Instance.datas.ContainsKey(item.id))
        {
            itemName.text = GameItemData.Instance.datas[item.id].name;
            itemDesc.text = GameItemData.Instance.datas[item.id].desc;
            detail.SetActive(true);
            nowItem = itemList[index];
        }
    }

    public void SetChooseItem(string id)
    {
        foreach (var item in itemList)
        {
            // An empty itemId ends the search early and leaves nowItem as it was.
            if (item.itemId.Equals(string.Empty))
            {
                return;
            }
            if (item.itemId.Equals(id))
            {
                nowItem = item;
                nowItem.AppearTag();
                return;
            }
        }
    }

    public void ClickDetail(GameObject obj)
    {
        // The detail button must be a direct child of the slot object.
        GameUI_Ctrl_Item item = obj.transform.parent.gameObject.GetComponent<GameUI_Ctrl_Item>();
        itemName.text = GameItemData.Instance.datas[item.id].name;
        itemDesc.text = GameItemData.Instance.datas[item.id].desc;
        detail.SetActive(true);
    }

    public void CloseDetail()
    {
        detail.SetActive(false);
    }
}

/// <summary>
/// A queue entry pairing a data key with the grid slot index it should fill.
/// </summary>
public class UIItem
{
    public string itemId;
    public int index = 0;
}
