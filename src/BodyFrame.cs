/*
 * Plays a hit-back tween on the body by loading one configured curve into a TweenPosition, and
 * reads a single-thread Echo queue every frame; ExecuteInEditMode makes that Update run in the
 * editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BodyFrame : MonoBehaviour
{
    public bool Edit;
    public float ShockRange = 2.5f;
    public TweenPosition Mover;
    public xCurve[] XCURVE;
    private Echo DelaySystem = new Echo(Echo.THREAD.Single);

    void Start()
    {

    }

    public void Update()
    {
        DelaySystem.Read();
    }

    public void HitBack()
    {
        // Uses the second curve, so XCURVE needs at least two entries.
        LoadCurve(XCURVE[1]);
        Mover.Play(true);
    }

    private void LoadCurve(xCurve xcurve)
    {
        Mover.from = xcurve.From;
        Mover.to = xcurve.To;
        Mover.duration = xcurve.Duration;
        Mover.animationCurve = xcurve.CURVE;
        Mover.Reset();
    }

    private void TouchGround()
    {
        GameObject FX = HxSingleton<GemManager>.Ins.Make("TouchGround");
        FX.SetActive(false);
        FX.transform.position = this.transform.position;
        FX.SetActive(true);
    }
}
