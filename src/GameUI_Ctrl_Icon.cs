/*
 * A pressable drop icon. Each Init stores the drop and turns the collider on; pressing opens the
 * drop detail and releasing closes it. The first two Init overloads set GameUIDepth, so those
 * icons get their detail position worked out from where they are; the third takes a fixed position
 * and layer.
 */
using UnityEngine;

public class GameUI_Ctrl_Icon : MonoBehaviour
{
    public BoxCollider col;
    DropCtrl ctrl;

    LayerType layerType;
    Vector3 detailPos;

    public void Init(DropCtrl ctrl)
    {
        this.ctrl = ctrl;
        // The collider is looked up on this object only when none was assigned.
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }
        col.enabled = true;

        layerType = LayerType.GameUIDepth;
    }
    public void Init(string id ,DropType type)
    {
        ctrl = new DropCtrl();
        ctrl.id = id;
        // The DropType enum is stored as its integer value.
        ctrl.type = (int)type;
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }
        col.enabled = true;

        layerType = LayerType.GameUIDepth;
    }

    public void Init(DropCtrl drop, Vector3 pos, LayerType layerType)
    {
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }
        col.enabled = true;

        detailPos = pos;
        this.layerType = layerType;

        ctrl = drop;
    }

    public void CloseCollider()
    {
        if (col == null)
        {
            col = GetComponent<BoxCollider>();
        }
        col.enabled = false;
    }

    void OnPress(bool isDown)
    {
        if (isDown)
        {
            // The UI layer uses the position stored by the third Init; any other layer recomputes
            // it from the icon's current position on each press.
            if (layerType == LayerType.UI)
            {
                DropItemDetailManager.Ins.InitItem(ctrl, detailPos, layerType);
            }
            else
            {
                detailPos = GetDetailPos(transform.position);
                DropItemDetailManager.Ins.InitItem(ctrl, detailPos, layerType);
            }
        }
        else
        {
            DropItemDetailManager.Ins.CloseItem();
        }
    }

    private Vector3 GetDetailPos(Vector3 pos)
    {
        // Shifts by (220,150), caps x at 135 and moves y down by 300 when it is above 380; (0,300)
        // becomes (220,450), then (135,150).
        pos += new Vector3(220, 150, 0);
        if (pos.x > 135)
        {
            pos.x = 135;
        }
        if (pos.y > 380)
        {
            pos.y -= 300;
        }
        return pos;
    }
}
