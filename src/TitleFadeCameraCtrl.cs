/*
 * Scene entry hooks for role creation. One starts the field map music; the other fades the scene
 * camera in over 0.5 seconds with a completion callback. Both do nothing without a scene manager.
 */
using UnityEngine;

public class TitleFadeCameraCtrl : MonoBehaviour
{
    public static TitleFadeCameraCtrl Instance;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// 开始初始表现，播放背景音乐
    /// </summary>
    public void FadeOutTitleCamera()
    {
        if (PELTERIA_SceneManager.Ins != null)
        {
            PELTERIA_SceneManager.Ins.PlayFieldMapBGM();
        }
    }

    public void BeginCreatRole(GameObject ob, string complete)
    {
        if (PELTERIA_SceneManager.Ins != null)
        {
            PELTERIA_SceneManager.Ins.SceneCameraFadeIn(complete, ob, 0.5f);
        }
    }
}
