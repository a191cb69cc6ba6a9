/*
 * Keeps an iTween screen-fade overlay across scene loads. HideCamera fades it to opaque in 0.3
 * seconds and then sends the OnComplete message to target; DisplayCamera fades it back to clear in
 * 0.5 seconds.
 */
using UnityEngine;

public class FadeCamera : MonoBehaviour
{
    public static FadeCamera instance;

    public Texture2D texture;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        iTween.CameraFadeAdd(texture);
    }


    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    void Update()
    {

    }

    public void HideCamera(GameObject target, string OnComplete)
    {
        iTween.CameraFadeTo(iTween.Hash("amount", 1, "time", 0.3, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", OnComplete, "oncompletetarget", target));
    }

    public void DisplayCamera()
    {
        iTween.CameraFadeAdd(texture);
        iTween.CameraFadeTo(0f, 0.5f);
    }
}
