/*
 * Catch prompt. Open writes StageData.CatchPetName into the label inside colour markup and shows
 * TRoot; Catch hides it and calls LoadFightGomeBackScene.
 */
using UnityEngine;

public class UIStartCatch : HxSingleMono<UIStartCatch> {

    public GameObject TRoot;
    public UILabel Lb;


	public void Open()
    {
        Lb.text = "野生 [ff0000]" + HxSingleton<StageData>.Ins.CatchPetName + "[-] 虚弱了,是时候捕捉了~";
        TRoot.SetActive(true);
    }

    public void Close()
    {
        TRoot.SetActive(false);
    }

    public void Catch()
    {
        Close();
        PELTERIA_SceneManager.Ins.LoadFightGomeBackScene();
    }
}
