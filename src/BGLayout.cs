using UnityEngine;

[ExecuteInEditMode()]
public class BGLayout : MonoBehaviour 
{

    public Camera2D TargetCamera;

    public Vector3 Offset = Vector3.zero;

    float mTime = 1;

    float Cycle = 1f;

    void Start()
    {
        
    }


    void LateUpdate()
    {
        // Uses the fixed step and not the frame time, so the once-per-Cycle refresh is counted in
        // fixed steps and not in real seconds.
        mTime += Time.fixedDeltaTime;

        if (mTime >= Cycle)
        {
            if (TargetCamera != null)
            {
                // Stretches this object to the whole visible area of the camera in world units.
                transform.localScale = new Vector3(TargetCamera.ViewWidth, TargetCamera.ViewHeight, 1);
                
            }

            mTime = 0;
        }
    }
}
