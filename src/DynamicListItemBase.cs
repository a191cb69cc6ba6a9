/*
 * A list item that finds the manager on its parent when started and forwards drag deltas to it.
 */
using UnityEngine;

public  class DynamicListItemBase : MonoBehaviour {

    public DynamicListManagerBase manager;

    public  virtual void  Start (){
        Init();
    }

    public virtual void Init()
    {
        // The parent must carry a DynamicListManagerBase, or manager stays null.
        manager = transform.parent.gameObject.GetComponent<DynamicListManagerBase>();
    }

	// Update is called once per frame
	void Update () {
	}

    public virtual void SetDirection(Vector2 delta)
    {
        // Zero deltas are dropped, so the manager only receives real movement.
        if (delta.x != 0 || delta.y != 0)
        {
            manager.SetDirection(delta);
        }
    }

    public virtual void OnDrag(Vector2 delta)
    {
        SetDirection(delta);
    }
}
