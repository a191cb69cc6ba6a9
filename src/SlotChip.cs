/*
 * One reel symbol. It sets its POWER value and its "Chip_" sprite together, is moved directly by
 * the reel while scrolling, and is eased into place through SmoothMove when the reel snaps.
 */
using UnityEngine;

public class SlotChip : MonoBehaviour {


    public SmoothMove MovePart;

    public POWER Nature;
    public UISprite Chip;
    // Use this for initialization
    void Start()
    {
        if (MovePart == null)
        {
            // Falls back to a SmoothMove found in the children when none is assigned.
            MovePart = this.gameObject.GetComponentInChildren<SmoothMove>();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Change(POWER Power)
    {
        Nature = Power;
        // The sprite name is built from the POWER number, so each value needs a matching "Chip_"
        // sprite.
        Chip.spriteName = "Chip_"+(int)Power;
        Chip.MakePixelPerfect();
    }

    // 隨機抽屬性功能
    public void RandomChange()
    {
        // The integer Random.Range excludes 8, so the value is 1 to 7.
        int RandomNum = Random.Range(1, 8);
        Nature = (POWER)RandomNum;
        Chip.spriteName = "Chip_" + RandomNum;
        Chip.MakePixelPerfect();
    }

    public void RePosition(Vector3 offset)
    {
        MovePart.Launch(this.transform.localPosition+offset);        
    }

    public void Move(Vector3 offset)
    {
        this.transform.localPosition+=offset;
    }

    public void SetTo(Vector3 Pos)
    {
        this.transform.position = Pos;
    }

    public void ConnectTo(SlotChip below)
    {
        // Places this chip 85 world units above the given chip.
        SetTo(below.transform.position+new Vector3(0,85,0));
    }

    public void Stop()
    {
        this.MovePart.Stop();
    }
}
