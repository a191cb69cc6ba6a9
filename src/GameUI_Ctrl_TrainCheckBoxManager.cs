/*
 * Runs four boxes as a single-choice group. Init selects box 0, refreshes every cost and hides
 * boxes by VIP level. ClickBox moves the tag from the current box to the box whose index is the
 * clicked object's name.
 */
using UnityEngine;

public class GameUI_Ctrl_TrainCheckBoxManager : MonoBehaviour {

    public GameUI_Ctrl_TrainCheckBox[] boxes;

    public int nowIndex = 0;

    public void Clear()
    {
        for (int i = 0; i < boxes.Length;i++ )
        {
            boxes[i].Clear();
        }
    }

    public void Init()
    {
        // The boxes array needs at least four entries, because indices 0 to 3 are used directly.
        nowIndex = 0;

        this.boxes[0].AppearTag();

        this.boxes[1].HideTag();

        this.boxes[2].HideTag();

        this.boxes[3].HideTag();

        Reset();

        // Below VIP 3, boxes 2 and 3 are hidden and boxes 0 and 1 are moved to fixed positions.
        // From 3 to 5 only box 3 is hidden, and from 6 on all four stay.
        if (GamePlayer.Instance.data.vipLevel < 3)
        {
            boxes[2].gameObject.SetActive(false);
            boxes[3].gameObject.SetActive(false);

            boxes[0].gameObject.transform.localPosition = new Vector3(
                139, -95, 0);
            boxes[1].gameObject.transform.localPosition = new Vector3(
                 417, -95, 0);
        }
        else if (GamePlayer.Instance.data.vipLevel < 6)
        {
            boxes[3].gameObject.SetActive(false);
        }

    }

    public void Reset()
    {
        this.boxes[0].Init();

        this.boxes[1].Init();

        this.boxes[2].Init();

        this.boxes[3].Init();
    }

    public void ClickBox(GameObject obj)
    {
        // The clicked object's name must parse to an index within boxes. Clicking the current box
        // hides its tag and shows it again.
        int index = int.Parse(obj.name);

        this.boxes[nowIndex].HideTag();

        this.nowIndex = index;

        this.boxes[nowIndex].AppearTag();

    }
}
