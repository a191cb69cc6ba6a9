/*
 * Spins a blessing wheel until it stops on the slot returned for a blessing id. Awake fills the
 * table of ids to angles and subscribes StartBless to GameLuckyCat's callback, and ClickBless asks
 * GameLuckyCat for a blessing. Update then runs three phases in turn: start speeds up for allTime
 * seconds, slow brakes until the wheel is within 170 degrees before the target, and stop keeps
 * turning until it is within 60 degrees, then hands the rest to a TweenRotation. RotateStop resets
 * the counters and raises rotateStopCallBack with the id.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameUI_Ctrl_CatLottery : MonoBehaviour {
    public delegate void RotateStopCallBack(string id);
    public event RotateStopCallBack rotateStopCallBack;

    public GameObject bless;
    public GameObject[] tags;

    /// <summary>
    /// Maps each blessing id to its stop angle in degrees. An id missing from this table makes
    /// StartBless throw KeyNotFoundException.
    /// </summary>
    private Dictionary<string, int> angle;

    public float startAddSpeed;
    public float slowAddSpeed;
    public float maxSpeed;
    public float nowSpeed = 0;

    public float allTime;
    public float nowTime = 0;

    public bool start = false;
    public bool slow = false;
    public bool stop = false;
    public int stopSpeed;
    public int stopAngle = 0;

    private string nowBlessId;

    void Awake()
    {
        Init();
        GameLuckyCat.Instance.gameLuckyCatCallBack += StartBless;
    }

    void OnDestroy()
    {
        GameLuckyCat.Instance.gameLuckyCatCallBack -= StartBless;
    }

    /// <summary>
    /// The bless button: the server draws the blessing, and its answer starts the spin.
    /// </summary>
    public void ClickBless()
    {
        GameLuckyCat.Instance.Bless();
    }

    public void Init()
    {
        angle = new Dictionary<string, int>();
        angle.Add("xzzf01", 315);
        angle.Add("xzzf02", 45);
        angle.Add("xzzf03", 90);
        angle.Add("xzzf04", 225);
        angle.Add("xzzf05", 360);
        angle.Add("xzzf06", 135);
        angle.Add("xzzf07", 180);
        angle.Add("xzzf08", 270);
    }

    public void StartBless(string blessId)
    {
        start = true;
        stopAngle = angle[blessId];

        nowBlessId = blessId;
    }
	
	// Update is called once per frame
	void Update () {
        if (start == true)
        {
            // Speed rises by startAddSpeed degrees per second, capped at maxSpeed. For example,
            // startAddSpeed 1000 and maxSpeed 1500 reach full speed after 1.5 seconds.
            if (nowSpeed < maxSpeed)
            {
                nowSpeed += startAddSpeed * Time.deltaTime;
                if (nowSpeed > maxSpeed)
                    nowSpeed = maxSpeed;
            }
            bless.transform.Rotate(0, 0, nowSpeed * Time.deltaTime);

            nowTime += Time.deltaTime;
        }

        if (start == true && nowTime >= allTime)
        {
            start = false;
            slow = true;
        }

        if (slow == true)
        {
            // Above 600 degrees per second the wheel brakes at full slowAddSpeed. Below that it
            // brakes at a fiftieth of that rate, and speed is floored at stopSpeed so the wheel
            // keeps turning.
            if (nowSpeed >= 600)
            {
                nowSpeed -= slowAddSpeed * Time.deltaTime;
                
            }
            else
            {
                nowSpeed -= (slowAddSpeed / 50) * Time.deltaTime;
                if (nowSpeed <= stopSpeed)
                    nowSpeed = stopSpeed;

                // distance is how far the wheel must still turn to reach stopAngle, wrapped into
                // the positive range. For example, stopAngle 45 with z at 300 gives -255 + 360 =
                // 105.
                float rotation = bless.transform.localRotation.eulerAngles.z;
                float distance = stopAngle - rotation;
                if (distance < 0)
                    distance += 360;
                // Returning here skips this frame's rotation, and the stop phase begins on the
                // next frame.
                if (distance <= 170)
                {
                    stop = true;
                    slow = false;
                    return;
                }   
            }
            bless.transform.Rotate(0, 0, nowSpeed * Time.deltaTime);
        }

        if (stop)
        {
            bless.transform.Rotate(0, 0, nowSpeed * Time.deltaTime);

            float rotation = bless.transform.localRotation.eulerAngles.z;
            float distance = stopAngle - rotation;
            if (distance < 0)
                distance += 360;
           
            // Within 60 degrees, the tween turns the wheel from its current angle to stopAngle
            // exactly. Clearing stop means Update no longer rotates the wheel.
            if (distance <= 60)
            {
                TweenRotation tween = bless.GetComponent<TweenRotation>();
                tween.enabled = true;
                tween.from = bless.transform.localEulerAngles;
                tween.to = new Vector3(0, 0, stopAngle);
                tween.Reset();
                tween.Play(true);
                stop = false;
            }
        }
    }

    /// <summary>
    /// Zeroes speed, elapsed time and target so the next StartBless starts a fresh spin, then
    /// reports the id of the blessing just shown.
    /// </summary>
    public void RotateStop()
    {
        nowTime = 0;
        nowSpeed = 0;
        stopAngle = 0;

        if (rotateStopCallBack != null)
            rotateStopCallBack(nowBlessId);
    }
}
