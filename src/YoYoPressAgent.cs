/*
 * Shows or hides TRoot; GxLaunchAllPresentSkill opens it while its guide runs.
 */
using UnityEngine;

public class YoYoPressAgent : HxSingleMono<YoYoPressAgent>
{

    public GameObject TRoot;
    public void Open()
    {
        TRoot.SetActive(true);

    }

    public void Close()
    {
        TRoot.SetActive(false);

    }
}
