/*
 * Fades a skinned mesh's material alpha in or out. Play sets the starting alpha and direction,
 * shows the target and enables the component. Update then moves the alpha each frame until it
 * reaches 0 or 1, hides the target after a fade out, restores the alpha to 1 and notifies
 * SendTarget. The component disables itself whenever no fade is running.
 */
using UnityEngine;

/// <summary>
/// 模型透明是自定义格式，不会像UI、图片的透明那样，
/// 编辑器上存储数值，需要动画时直接调用，不需要（也不方法）更改数值。
/// </summary>
public class TweenModelAlpha : MonoBehaviour {
    public enum FadeMode
    {
        FadeIn,
        FadeOut,
    }

    public GameObject Target;//要变透明的物体
    public float duration = 1f;//消失时间
    public bool isInChild = false;
    public FadeMode fadeMode = FadeMode.FadeIn;//淡入还是淡出
    public GameObject SendTarget;//执行后向谁发送消息
    public string SendFunName;//执行后，发送的消息

    private bool isStart = false;
    private float fadeDirection = 0;
    private SkinnedMeshRenderer render;

	// Use this for initialization
	void Awake () {
        if(isInChild)
        {
            // With isInChild, the first SkinnedMeshRenderer found under Target is used instead of
            // one on Target itself.
            render = Target.GetComponentInChildren<SkinnedMeshRenderer>();
        }
        else
        {
            render = Target.GetComponent<SkinnedMeshRenderer>();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if(!isStart)
        {
            this.enabled = false;
            return;
        }

        Color color = render.material.color;

        // Alpha moves by deltaTime/duration per frame: with duration 2 at 60 fps each step is
        // about 0.0083, so a full fade takes 2 seconds.
        color.a += Time.deltaTime * fadeDirection * (1f / duration);
        color.a = Mathf.Clamp01(color.a);

        render.material.color = color;
        if (color.a == 1f || color.a == 0f)
        {
            // The target is hidden at the end of a fade out; a fade in leaves it shown.
            if (color.a == 0f)
            {
                Target.SetActive(false);
            }
            // Alpha returns to 1, so the next time the target is shown it is opaque.
            ResetModelAlpha();
            if (SendTarget != null && (!string.IsNullOrEmpty(SendFunName)))
            {
                // The message carries this component as its argument.
                SendTarget.SendMessage(SendFunName, this, SendMessageOptions.DontRequireReceiver);
            }
            isStart = false;
            this.enabled = false;
        }
	}

    void ResetModelAlpha()
    {
        Color color = render.material.color;
        color.a = 1f;
        render.material.color = color;
    }

    /// <summary>
    /// Sets the starting alpha for fadeMode without starting a fade.
    /// </summary>
    public void Reset()
    {
        Color color = render.material.color;

        if (fadeMode == FadeMode.FadeOut)
        {
            color.a = 1f;
        }
        else
        {
            color.a = 0f;
        }
        render.material.color = color;
        isStart = false;
    }

    public void Play(FadeMode mode)
    {
        fadeMode = mode;
        Target.SetActive(true);
        Color color = render.material.color;

        if (fadeMode == FadeMode.FadeOut)
        {
            fadeDirection = -1;
            color.a = 1f;
        }
        else
        {
            fadeDirection = 1;
            color.a = 0;
        }
        render.material.color = color;
        this.enabled = true;
        isStart = true;
    }
}
