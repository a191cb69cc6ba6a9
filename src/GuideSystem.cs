/*
 * Plays an inspector-filled array of Guide steps in order, one for each Next call; steps call Next
 * through GuideOver, and pressing O also calls it.
 */
using UnityEngine;

public class GuideSystem : HxSingleMono<GuideSystem>
{
    public Guide[] GuideCurrent;
    int Index;

	public void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            Next();
        }
    }

	public void Next()
    {
        // Index never resets, so after the last step each further Next only logs.
        if (Index < GuideCurrent.Length)
        {
            GuideCurrent[Index].Go();
            Index++;
        }
        else
        {
            Debug.Log("Final Guide");
        }

    }
}
