/*
 * Drives one slot reel by scrolling the texture offset of its UITexture's material. Run starts
 * acceleration up to speedYMax. When nowTime reaches stopTime, Update computes a constant
 * deceleration toward the target symbol, snaps the offset to it when speed reaches zero, and
 * raises gameSlotStop with index. Init resets the state before a new spin; mat is taken in Awake,
 * so the object needs a UITexture.
 */
using UnityEngine;

public class GameUI_Ctrl_Slot : MonoBehaviour
{
    private void Awake()
    {
        this.mat = base.gameObject.GetComponent<UITexture>().material;
    }

    public void Update()
    {
        // Speed grows and time is counted only in the start phase; stop keeps scrolling but does
        // not advance nowTime.
        if (this.start)
        {
            this.speedY += this.speedYAdd * Time.deltaTime;
            if (this.speedY >= this.speedYMax)
            {
                this.speedY = this.speedYMax;
            }

            this.nowTime += Time.deltaTime;
        }

        if (this.start || this.stop)
        {
            this.offsetY += this.speedY * Time.deltaTime;
            // Past 0.91, the offset is pulled back by a fixed constant, so scrolling loops over
            // the texture.
            if (this.offsetY >= 0.91)
            {
                this.offsetY -= 0.9090909f;
            }

            this.mat.SetTextureOffset("_MainTex", new Vector2(0f, this.offsetY));
        }

        if (this.nowTime >= this.stopTime && this.start)
        {
            this.start = false;
            this.stop = true;
            // Example: count 10 and target 3 give targetOffset 0.3.
            this.targetOffset = 1f / this.count * this.target;
            float distance;
            if (this.targetOffset > this.offsetY)
            {
                distance = this.targetOffset - this.offsetY;
            }
            else
            {
                // If the target is at or behind the current offset, the path wraps around.
                // Example: count 10, offsetY 0.5 and targetOffset 0.2 give 1 - 0.5 + 0.2 = 0.7.
                distance = 10f / this.count - this.offsetY + this.targetOffset;
            }

            // Follows v² = 2ad, with a constant added to the distance. Example: speedY 2 and
            // distance 0.7 give -4 / 2 / 5.2454545, about -0.381.
            this.speedYMinus = -(this.speedY * this.speedY) / 2f / (distance + 4.5454545f);
        }

        if (this.stop)
        {
            this.speedY += this.speedYMinus * Time.deltaTime;
            if (this.speedY <= 0f)
            {
                this.speedY = 0f;
                this.stop = false;
                // The final offset is set exactly to targetOffset, whatever position the scrolling
                // reached, so the reel rests on the target.
                this.mat.SetTextureOffset("_MainTex", new Vector2(0f, this.targetOffset));
                if (this.gameSlotStop != null)
                {
                    this.gameSlotStop(this.index);
                }
            }
        }
    }

    public void Init()
    {
        this.start = false;
        this.slow = false;
        this.stop = false;
        this.offsetY = 0f;
        this.nowTime = 0f;
        this.speedY = 0f;
        this.mat.SetTextureOffset("_MainTex", new Vector2(0f, 0f));
    }

    public void Run()
    {
        this.start = true;
    }

    private Material mat;

    public int index;

    public float speedY;

    public float speedYAdd;

    public float speedYMinus;

    public float speedYMax;

    public float speedYMin;

    public float offsetY;

    public int count;

    public int target;

    public float targetOffset;

    public float stopTime;

    public float nowTime;

    public float slowTime;

    public bool start;

    public bool slow;

    public bool stop;

    public delegate void GameSlotStop(int index);

    /// <summary>
    /// Raised once per spin, when the decelerating reel reaches zero speed, with this reel's index.
    /// </summary>
    public event GameUI_Ctrl_Slot.GameSlotStop gameSlotStop;
}
