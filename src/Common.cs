/*
 * Static helpers: a frame timer whose one static accumulator is shared by all Tick callers, and a
 * bounded random integer.
 */
using UnityEngine;

public class Common {

    private static float mTime = 0;
	public static bool Tick(float time) {
		mTime += Time.deltaTime;
		if (mTime >= time) {
			mTime = 0f;
			return true;
		}
		return false;
	}

    public static int RandomValue(int Limit) {
        // Random.value*1000 is taken modulo Limit, floored, plus 1, giving 1..Limit; e.g. 0.4567
        // with Limit 6 gives 456.7 % 6 = 0.7, so 1.
        return (int)(Random.value * 1000 % Limit) + 1;
    }
}
